/*
 * Loads supply rows from two views, with quoted aliases that keep the column names in the case
 * callers bind to.
 */
using System;
using System.Data;
using CalmeVik.GBMMS.Model;

namespace CalmeVik.GBMMS.Facade
{
    /// <summary>
    /// 采购计划
    /// </summary>
    public class InterPlanFCD
    {
        /// <summary>
        /// 药品供应厂商及最近进价，where 由调用者给出
        /// </summary>
        public DataTable GetSupplyMdc(string where)
        {
            // The where text is appended right after the view name with no separator, so a
            // non-empty value must start with a space, e.g. " where ..."; an empty string returns
            // every row of the view.
            return DbHelper.ExecuteTable("select name as \"Name\", unit as \"Unit\", price as \"Price\", production_factory as \"ProductionFactory\", "
                + "license_title as \"LicenseTitle\", standards as \"Standards\", supply_factory as \"SupplyFactory\", login_date as \"LoginDate\", "
                + "drug_form as \"DrugForm\", supply_factory_code as \"SupplyFactoryCode\" from v_supply_mdc" + where);
        }

        /// <summary>
        /// 中药供应厂商及最近进价，where 由调用者给出
        /// </summary>
        public DataTable GetSupplyMdcChs(string where)
        {
            return DbHelper.ExecuteTable("select name as \"Name\", unit as \"Unit\", price as \"Price\", production_area as \"ProductionArea\", "
                + "standards as \"Standards\", supply_factory as \"SupplyFactory\", login_date as \"LoginDate\", "
                + "supply_factory_code as \"SupplyFactoryCode\" from v_supply_mdc_chs" + where);
        }
    }
}
