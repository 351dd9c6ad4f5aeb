/*
 * Keeps one register_prescribe row per consumption_id and reads the item lists of a consumption
 * from two pairs of tables. Get, Update and Delete select the row by consumption_id; Insert and
 * Update take their parameters from the shared Values array, so both statements depend on its
 * order.
 */
using System;
using System.Data;
using CalmeVik.GBMMS.Model;

namespace CalmeVik.GBMMS.Facade
{
    /// <summary>
    /// 处方登记
    /// </summary>
    public class RegisterPrescribeFCD
    {
        /// <summary>
        /// 消费单是否已有处方登记
        /// </summary>
        public bool IsExistRegisterPrescribe(string id)
        {
            // count(*) comes back as a 64-bit integer; any count above zero means a row exists.
            return Convert.ToInt32(DbHelper.ExecuteScalar(
                "select count(*) from register_prescribe where consumption_id = @p0", id)) > 0;
        }

        /// <summary>
        /// 取得处方登记，没有时返回 null
        /// </summary>
        public RegisterPrescribe GetRegisterPrescribe(string id)
        {
            DataTable tbl = DbHelper.ExecuteTable(
                "select * from register_prescribe where consumption_id = @p0", id);
            if (tbl.Rows.Count == 0)
            {
                return null;
            }
            // Only the first row is read if several share the id.
            DataRow row = tbl.Rows[0];
            RegisterPrescribe registerPrescribe = new RegisterPrescribe();
            registerPrescribe.ConsumptionID = row["consumption_id"].ToString();
            registerPrescribe.Name = row["name"].ToString();
            // These casts need sex, age and reg_date to be non-null bool, int and date or
            // timestamp values, or they throw; null text columns become empty strings.
            registerPrescribe.Sex = (bool)row["sex"];
            registerPrescribe.Age = (int)row["age"];
            registerPrescribe.Telephone = row["telephone"].ToString();
            registerPrescribe.Address = row["address"].ToString();
            registerPrescribe.RegAddress = row["reg_address"].ToString();
            registerPrescribe.RegDate = (DateTime)row["reg_date"];
            registerPrescribe.RegPartType = row["reg_part_type"].ToString();
            registerPrescribe.Illness = row["illness"].ToString();
            registerPrescribe.Doctor = row["doctor"].ToString();
            registerPrescribe.Checker = row["checker"].ToString();
            registerPrescribe.Taker = row["taker"].ToString();
            registerPrescribe.Memo = row["memo"].ToString();
            return registerPrescribe;
        }

        /// <summary>
        /// 新增处方登记
        /// </summary>
        public void Insert(RegisterPrescribe registerPrescribe)
        {
            // @p0 to @p12 follow the column list and consumption_id is @p13, the last entry of
            // Values.
            DbHelper.ExecuteNonQuery("insert into register_prescribe (name, sex, age, telephone, address, reg_address,"
                + " reg_date, reg_part_type, illness, doctor, checker, taker, memo, consumption_id)"
                + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13)",
                Values(registerPrescribe));
        }

        /// <summary>
        /// 修改处方登记
        /// </summary>
        public void Update(RegisterPrescribe registerPrescribe)
        {
            // The same positions are reused: @p0 to @p12 set the columns and @p13 picks the row,
            // so reordering Values must be matched here and in Insert. No matching row leaves the
            // table unchanged.
            DbHelper.ExecuteNonQuery("update register_prescribe set name = @p0, sex = @p1, age = @p2, telephone = @p3,"
                + " address = @p4, reg_address = @p5, reg_date = @p6, reg_part_type = @p7, illness = @p8, doctor = @p9,"
                + " checker = @p10, taker = @p11, memo = @p12 where consumption_id = @p13",
                Values(registerPrescribe));
        }

        /// <summary>
        /// 处方登记各列的值，消费单号在最后
        /// </summary>
        private static object[] Values(RegisterPrescribe r)
        {
            // Fourteen values in fixed order; ConsumptionID last is what lets Update use @p13 in
            // its where clause.
            return new object[] { r.Name, r.Sex, r.Age, r.Telephone, r.Address, r.RegAddress, r.RegDate,
                r.RegPartType, r.Illness, r.Doctor, r.Checker, r.Taker, r.Memo, r.ConsumptionID };
        }

        /// <summary>
        /// 删除处方登记
        /// </summary>
        public void Delete(string id)
        {
            DbHelper.ExecuteNonQuery("delete from register_prescribe where consumption_id = @p0", id);
        }

        /// <summary>
        /// 消费单的西药清单
        /// </summary>
        public DataTable GetRetailBatch(string id)
        {
            // The inner join drops retail rows with no mdc_room row for their bar code; the left
            // joins keep rows whose unit or factory code has no base_info entry, leaving Unit or
            // ProductionFactory null, and match only base_info rows with is_mdc true and that
            // kind.
            return DbHelper.ExecuteTable("select r.consumption_id as \"ConsumptionID\", r.bar_code as \"BarCode\","
                + " m.name as \"Name\", f.name as \"ProductionFactory\", m.standards as \"Standards\", u.name as \"Unit\","
                + " r.batch_number as \"BatchNumber\", r.count as \"Count\""
                + " from retail r join mdc_room m on m.bar_code = r.bar_code"
                + " left join base_info u on u.is_mdc and u.kind = '单位' and u.code = m.unit_code"
                + " left join base_info f on f.is_mdc and f.kind = '生产厂商' and f.code = m.production_factory_code"
                + " where r.consumption_id = @p0 order by r.bar_code", id);
        }

        /// <summary>
        /// 消费单的中药清单
        /// </summary>
        public DataTable GetRetailChsBatch(string id)
        {
            // Same shape for retail_chs and mdc_chs_room, matched by chs_mdc_id, and restricted to
            // base_info rows with is_mdc false.
            return DbHelper.ExecuteTable("select r.consumption_id as \"ConsumptionID\", r.chs_mdc_id as \"ChsMdcID\","
                + " m.name as \"Name\", a.name as \"ProductionArea\", m.standards as \"Standards\", u.name as \"Unit\","
                + " r.count as \"Count\""
                + " from retail_chs r join mdc_chs_room m on m.id = r.chs_mdc_id"
                + " left join base_info u on not u.is_mdc and u.kind = '单位' and u.code = m.unit_code"
                + " left join base_info a on not a.is_mdc and a.kind = '产地' and a.code = m.production_area_code"
                + " where r.consumption_id = @p0 order by r.chs_mdc_id", id);
        }
    }
}
