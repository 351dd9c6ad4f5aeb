/*
 * Starts the Windows Forms app on its own in place of a host program. CreateForm checks the
 * command line, stores the user name and numeric role in the static UserLogin, and builds the form
 * named by the third argument. Main shows that form modally. When CreateForm returns null, Main
 * prints USAGE and exits with code 1. When an InPriceFrm closes with OK, Main prints the chosen
 * supplier's name and code to the console.
 */
using System;
using System.Windows.Forms;
using CalmeVik.GBMMS.Model;

namespace CalmeVik.GBMMS.Windows.BaseCommon
{
    /// <summary>
    /// 启动：代替宿主程序设置登录用户、权限，打开一个窗体
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The accepted argument shapes, printed verbatim whenever CreateForm rejects the command
        /// line.
        /// </summary>
        private const string USAGE = "用法: USER ROLE DIALOG [KEY [NAME]]\n"
            + "  DIALOG: returned | register | inprice-mdc KEY NAME | inprice-chs KEY NAME\n"
            + "          | inprice-plan KEY NAME | inprice-chsplan KEY NAME | scraps [BARCODE] | scraps-chs [ID]";

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for modal dialogs and the common file
        /// dialogs.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // Both calls must come before any window exists; SetCompatibleTextRenderingDefault
            // throws once a window has been created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form form = CreateForm(args);
            if (form == null)
            {
                Console.WriteLine(USAGE);
                // Exit code 1 marks a usage error; every other path returns 0, including a dialog
                // closed with Cancel.
                return 1;
            }
            // 宿主以模态对话框打开这些窗体，设置 DialogResult 即关闭；进价窗体交回所选的供应厂商
            InPriceFrm inPriceFrm = form as InPriceFrm;
            // Output is written only for an OK result from a price form; other forms, and Cancel,
            // print nothing.
            if (form.ShowDialog() == DialogResult.OK && inPriceFrm != null)
            {
                Console.WriteLine("{0} {1}", inPriceFrm.SupplyFactoryBind.Name, inPriceFrm.SupplyFactoryBind.Code);
            }
            return 0;
        }

        /// <summary>
        /// 设置登录用户，按命令行创建窗体，命令行不对时返回 null
        /// </summary>
        internal static Form CreateForm(string[] args)
        {
            int roleID;
            // Three to five arguments are accepted and the role must parse as an int, e.g. "u 0
            // returned" passes but "u admin returned" returns null; the length test runs first so
            // args[1] is never read out of range.
            if (args.Length < 3 || args.Length > 5 || !int.TryParse(args[1], out roleID))
            {
                return null;
            }
            // The login is stored before the dialog name is checked, so an unknown dialog still
            // leaves UserLogin set.
            UserLogin.UserName = args[0];
            UserLogin.RoleID = roleID;
            // Optional fourth and fifth arguments; each is null when absent, which the cases below
            // use to reject wrong shapes.
            string key = args.Length > 3 ? args[3] : null;
            string name = args.Length > 4 ? args[4] : null;
            // 宿主程序交给拆零窗体的权限对象
            MdcRoomPermission permission = new MdcRoomPermission { ViewInPrice = true, ViewOutPrice = true };
            switch (args[2])
            {
                case "returned":
                    // These dialogs take no key or name; any extra argument returns null.
                    return args.Length == 3 ? new ReturnedMedicineFrm() : null;
                case "register":
                    return args.Length == 3 ? new RegisterPrescribeFrm() : null;
                case "inprice-mdc":
                    // Price dialogs need both key and name, though either may be an empty string,
                    // e.g. "u 0 inprice-mdc 690001" without a name returns null.
                    return name == null ? null : new InPriceFrm(new MdcRoomView { BarCode = key, Name = name });
                case "inprice-chs":
                    return name == null ? null : new InPriceFrm(new MdcChsRoomView { ID = key, Name = name });
                case "inprice-plan":
                    return name == null ? null : new InPriceFrm(new InterPlanView { BarCode = key, Name = name });
                case "inprice-chsplan":
                    if (name == null)
                    {
                        return null;
                    }
                    InPriceFrm inPriceFrm = new InPriceFrm(new InterChsPlanView { ChsMdcID = key, Name = name });
                    // Each progress value the form reports is printed as a percentage, e.g. 50
                    // prints "50%".
                    inPriceFrm.Completed += delegate (int present) { Console.WriteLine("{0}%", present); };
                    return inPriceFrm;
                case "scraps":
                    // Scraps dialogs take at most a key; a fifth argument returns null, and a
                    // missing key selects the constructor without one.
                    if (name != null)
                    {
                        return null;
                    }
                    return key == null ? new ScrapsMdcFrm(permission) : new ScrapsMdcFrm(key, permission);
                case "scraps-chs":
                    if (name != null)
                    {
                        return null;
                    }
                    return key == null ? new ScrapsMdcChsFrm(permission) : new ScrapsMdcChsFrm(key, permission);
                default:
                    // An unknown dialog name falls through to null and the usage text.
                    return null;
            }
        }
    }
}
