/*
 * Backs the medicine-return screen. GetReturnMedicine loads a bill's sold lines with an empty
 * ReturnCount column and zeroed Sum, Cost and Fraction columns, and ComputeRow fills those three
 * from each row's ReturnCount. The remaining methods each write one result of the return:
 * SaveReturnedMedicine logs the row, ReturnMdcRoom and UpdateRetail move stock, ReturnConsumption
 * and ReturnPay reduce the bill and its payment, and the member methods adjust the member card and
 * member-consumption totals. Each method runs a single statement through DbHelper, with its
 * arguments bound to @p0, @p1 and onward by position.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.GBMMS.Model;

namespace CalmeVik.GBMMS.Facade
{
    /// <summary>
    /// 退药
    /// </summary>
    public class ReturnedMedicineFCD
    {
        /// <summary>
        /// 消费单的销售清单
        /// </summary>
        public DataTable GetReturnMedicine(string consumptionID)
        {
            // Each retail line of the bill becomes one row, ordered by bar code. The placeholder
            // columns are cast (int for ReturnCount, real for the totals) so the DataTable gets
            // typed columns for ComputeRow to fill. The pay-way join keeps only the
            // consumption_pay row with the smallest pay_way_code, so a bill paid several ways
            // still yields one row per line.
            return DbHelper.ExecuteTable(
                "select m.name as \"Name\", r.count as \"Count\", r.in_price as \"InPrice\","
                + " r.out_price as \"OutPrice\", u.name as \"Unit\", m.unit_code as \"UnitCode\","
                + " r.bar_code as \"BarCode\", r.discount as \"Discount\", r.retail_date as \"RetailDate\","
                + " r.consumption_id as \"ConsumptionID\", w.name as \"PayWay\", p.pay_way_code as \"PayWayCode\","
                + " c.retail_worker as \"RetailWorker\", null::int as \"ReturnCount\","
                + " m.is_fraction as \"IsFraction\", m.fraction_base as \"FractionBase\","
                + " 0::real as \"Sum\", 0::real as \"Cost\", 0::real as \"Fraction\""
                + " from retail r"
                + " join mdc_room m on m.bar_code = r.bar_code"
                + " join consumption c on c.id = r.consumption_id"
                + " left join base_info u on u.is_mdc and u.kind = '单位' and u.code = m.unit_code"
                + " left join consumption_pay p on p.consumption_id = r.consumption_id and p.pay_way_code ="
                + " (select min(pay_way_code) from consumption_pay where consumption_id = r.consumption_id)"
                + " left join pay_way w on w.code = p.pay_way_code"
                + " where r.consumption_id = @p0 order by r.bar_code", consumptionID);
        }

        /// <summary>
        /// 按欲退数量计算该行的金额、成本和积分
        /// </summary>
        public void ComputeRow(DataGridViewRow row)
        {
            // Starting at zero means a blank or cleared cell gives zero sum, cost and fraction
            // instead of leaving old values in place.
            int returnCount = 0;
            // 取显示的欲退数量：正在录入时为录入的文字（Mono 在写入单元格的值之前引发 CellValidated）
            object value = row.Cells["ReturnCount"].EditedFormattedValue;
            // The value is the cell's displayed text, so a non-numeric entry makes Convert.ToInt32
            // throw a FormatException.
            if (value != null && value.ToString() != "")
            {
                returnCount = Convert.ToInt32(value);
            }
            // 售价按折扣（百分比，100为不打折）计算
            float sum = returnCount * Convert.ToSingle(row.Cells["OutPrice"].Value)
                * Convert.ToSingle(row.Cells["Discount"].Value) / 100;
            float fractionBase = Convert.ToSingle(row.Cells["FractionBase"].Value);
            // Example: ReturnCount 2, OutPrice 10 and Discount 90 give Sum 2 * 10 * 90 / 100 = 18.
            // With InPrice 6, Cost is 2 * 6 = 12 and takes no discount. With IsFraction true and
            // FractionBase 5, Fraction is 18 / 5 = 3.6.
            row.Cells["Sum"].Value = sum;
            row.Cells["Cost"].Value = returnCount * Convert.ToSingle(row.Cells["InPrice"].Value);
            // 积分基数为每一积分的金额
            row.Cells["Fraction"].Value = Convert.ToBoolean(row.Cells["IsFraction"].Value) && fractionBase > 0
                ? sum / fractionBase : 0f;
        }

        /// <summary>
        /// 消费单的会员消费，不是会员消费时 Consumption 为0
        /// </summary>
        public MemberConsumption GetMemberConsumption(string consumptionID)
        {
            // When the bill has no member_consumption row, the new object is returned with its
            // default values.
            MemberConsumption memberConsumption = new MemberConsumption();
            DataTable tbl = DbHelper.ExecuteTable(
                "select identity_card, consumption from member_consumption where consumption_id = @p0", consumptionID);
            // Only the first matching row is read.
            if (tbl.Rows.Count > 0)
            {
                memberConsumption.IdentityCard = tbl.Rows[0]["identity_card"].ToString();
                memberConsumption.Consumption = Convert.ToSingle(tbl.Rows[0]["consumption"]);
            }
            return memberConsumption;
        }

        /// <summary>
        /// 按身份证号取得会员卡
        /// </summary>
        public DataTable GetMemberCardByIdentity(string identity)
        {
            // Returns every card carrying this identity number, in id order. The birthday is
            // formatted as YYYY-MM-DD text in the query.
            return DbHelper.ExecuteTable(
                "select card_state as \"CardState\", id as \"ID\", name as \"Name\", sex as \"Sex\","
                + " to_char(birthday, 'YYYY-MM-DD') as \"Birthday\", identity_card as \"IdentityCard\","
                + " fraction as \"Fraction\", cash as \"Cash\", discount as \"Discount\""
                + " from member_card where identity_card = @p0 order by id", identity);
        }

        /// <summary>
        /// 保存退药记录
        /// </summary>
        public void SaveReturnedMedicine(DataGridViewRow row, string reason)
        {
            // The statement stores the row's Sum, Cost and Fraction as they stand, so ComputeRow
            // must have run for the final ReturnCount. The worker is the logged-in user name, or
            // an empty string when that is null.
            DbHelper.ExecuteNonQuery(
                "insert into returned_medicine (consumption_id, bar_code, name, count, out_price, discount,"
                + " sum, cost, fraction, reason, worker) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                row.Cells["ConsumptionID"].Value.ToString(), row.Cells["BarCode"].Value.ToString(),
                row.Cells["Name"].Value.ToString(), Convert.ToInt32(row.Cells["ReturnCount"].Value),
                Convert.ToSingle(row.Cells["OutPrice"].Value), Convert.ToInt32(row.Cells["Discount"].Value),
                Convert.ToSingle(row.Cells["Sum"].Value), Convert.ToSingle(row.Cells["Cost"].Value),
                Convert.ToSingle(row.Cells["Fraction"].Value), reason, UserLogin.UserName ?? "");
        }

        /// <summary>
        /// 退药入库
        /// </summary>
        public void ReturnMdcRoom(string barCode, int count)
        {
            // 退回该条形码最近入库的批次
            DbHelper.ExecuteNonQuery(
                "update mdc_batch set count = count + @p1 where bar_code = @p0 and in_storage_date ="
                + " (select max(in_storage_date) from mdc_batch where bar_code = @p0)", barCode, count);
        }

        /// <summary>
        /// 更新销售清单的剩余数量
        /// </summary>
        public void UpdateRetail(string barCode, string consumptionID, int count)
        {
            // This sets count to the given value rather than subtracting from it, so the caller
            // passes the new remaining quantity.
            DbHelper.ExecuteNonQuery(
                "update retail set count = @p2 where bar_code = @p0 and consumption_id = @p1",
                barCode, consumptionID, count);
        }

        /// <summary>
        /// 消费记录扣除退药
        /// </summary>
        public void ReturnConsumption(Consumption consumption)
        {
            // Cost, RealPay and Amount are subtracted as amounts to remove; for example, a stored
            // cost of 100 and a Cost of 12 leave 88. PayDate replaces the stored date outright.
            DbHelper.ExecuteNonQuery(
                "update consumption set cost = cost - @p1, real_pay = real_pay - @p2, pay_date = @p3,"
                + " amount = amount - @p4 where id = @p0",
                consumption.ID, consumption.Cost, consumption.RealPay, consumption.PayDate, consumption.Amount);
        }

        /// <summary>
        /// 结算扣除退款
        /// </summary>
        public void ReturnPay(string consumptionID, float realPay)
        {
            // 与 GetReturnMedicine 显示的结算方式相同
            DbHelper.ExecuteNonQuery(
                "update consumption_pay set pay = pay - @p1 where consumption_id = @p0 and pay_way_code ="
                + " (select min(pay_way_code) from consumption_pay where consumption_id = @p0)",
                consumptionID, realPay);
        }

        /// <summary>
        /// 更新会员卡的现金和积分
        /// </summary>
        public void UpdateMemberCard(string id, string identityCard, float cash, float fraction)
        {
            // Cash and fraction are overwritten with the values passed, so the caller supplies the
            // card's new balances. If the id and identity card do not match the same row, nothing
            // is updated.
            DbHelper.ExecuteNonQuery(
                "update member_card set cash = @p2, fraction = @p3 where id = @p0 and identity_card = @p1",
                id, identityCard, cash, fraction);
        }

        /// <summary>
        /// 会员消费扣除退药的积分和金额
        /// </summary>
        public void ReturnMemberConsumption(string consumptionID, float fraction, float pay)
        {
            // Unlike UpdateMemberCard, this subtracts, so fraction and pay are the returned
            // amounts. A bill without a member_consumption row is left unchanged.
            DbHelper.ExecuteNonQuery(
                "update member_consumption set fraction = fraction - @p1, consumption = consumption - @p2"
                + " where consumption_id = @p0", consumptionID, fraction, pay);
        }
    }
}
