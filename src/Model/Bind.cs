/*
 * Pairs a display name with a code. ToString returns the name, so controls that show items through
 * ToString display the name while Code stays available.
 */
namespace CalmeVik.GBMMS.Model
{
    /// <summary>
    /// 名称与代码的绑定项
    /// </summary>
    public class Bind
    {
        public Bind(string name, string code)
        {
            Name = name;
            Code = code;
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 代码
        /// </summary>
        public string Code { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
