/*
 * Serves the stock screens for two parallel catalogues: medicines keyed by bar code (mdc_room,
 * mdc_batch, in_storage_history, mdc_price) and Chinese medicines keyed by id (the mdc_chs_
 * tables). Each side offers purchase history, plus a batch query narrowed by an exact key or by a
 * pinyin-code prefix. Each side also has the writes a splitting flow uses: set the source batch to
 * its remaining count, record the in-storage history, insert or update the item, upsert the target
 * batch, and insert or update its price. The Is... checks report whether a row exists, and the
 * matching writes are plain inserts or updates.
 */
using System;
using System.Data;
using CalmeVik.GBMMS.Model;

namespace CalmeVik.GBMMS.Facade
{
    /// <summary>
    /// 库存管理
    /// </summary>
    public class StorageManageFCD
    {
        #region 进价历史

        /// <summary>
        /// 药品入库历史
        /// </summary>
        public DataTable GetInStorageByBarCode(string barCode)
        {
            // The newest deliveries come first. The left join keeps history rows whose supplier
            // code has no supply_factory entry, and gives them a null SupplyFactory.
            return DbHelper.ExecuteTable("select h.count as \"Count\", h.price as \"Price\", s.name as \"SupplyFactory\", h.in_storage_date as \"InStorageDate\" "
                + "from in_storage_history h left join supply_factory s on s.code = h.supply_factory_code "
                + "where h.bar_code = @p0 order by h.in_storage_date desc", barCode);
        }

        /// <summary>
        /// 中药入库历史
        /// </summary>
        public DataTable GetInChsStorageByChsMdcID(string id)
        {
            // It returns the same columns in the same order as GetInStorageByBarCode, keyed by
            // chs_mdc_id instead of bar code.
            return DbHelper.ExecuteTable("select h.count as \"Count\", h.price as \"Price\", s.name as \"SupplyFactory\", h.in_storage_date as \"InStorageDate\" "
                + "from in_chs_storage_history h left join supply_factory s on s.code = h.supply_factory_code "
                + "where h.chs_mdc_id = @p0 order by h.in_storage_date desc", id);
        }

        #endregion

        #region 药品拆零

        /// <summary>
        /// 可拆零批次的查询：药品、批次、供应厂商，上次拆零的数量和单位，批次的入库单号
        /// </summary>
        private const string SCRAPS_MDC_BATCH_SQL =
            "select t.name as \"Type\", r.name as \"Name\", u.name as \"Unit\", pf.name as \"ProductionFactory\","
            + " r.license_title as \"LicenseTitle\", r.standards as \"Standards\", r.bar_code as \"BarCode\","
            + " r.type_code as \"TypeCode\", r.drug_form_code as \"DrugFormCode\", df.name as \"DrugForm\","
            + " r.unit_code as \"UnitCode\", r.production_factory_code as \"ProductionFactoryCode\","
            + " b.price_code as \"PriceCode\", r.chs_code as \"ChsCode\", r.is_fraction as \"IsFraction\","
            + " r.is_discount as \"IsDiscount\", r.is_unsell as \"IsUnSell\", r.fraction_base as \"FractionBase\","
            + " r.discount as \"Discount\", b.count as \"Count\", b.in_price as \"InPrice\", b.out_price as \"OutPrice\","
            + " b.production_date as \"ProductionDate\", b.effective_date as \"EffectiveDate\","
            + " b.batch_number as \"BatchNumber\", b.supply_factory_code as \"SupplyFactoryCode\","
            + " sf.name as \"SupplyFactory\", b.in_storage_date as \"InStorageDate\","
            + " s.count as \"ScrapsCount\", s.unit as \"ScrapsUnit\", coalesce(h.in_storage_id, '') as \"InStorageID\""
            + " from mdc_batch b join mdc_room r on r.bar_code = b.bar_code"
            + " left join base_info t on t.is_mdc and t.kind = '分类' and t.code = r.type_code"
            + " left join base_info u on u.is_mdc and u.kind = '单位' and u.code = r.unit_code"
            + " left join base_info df on df.is_mdc and df.kind = '剂型' and df.code = r.drug_form_code"
            + " left join base_info pf on pf.is_mdc and pf.kind = '生产厂商' and pf.code = r.production_factory_code"
            + " left join supply_factory sf on sf.code = b.supply_factory_code"
            + " left join lateral (select ih.count, su.name as unit from in_storage_history ih"
            + "   left join base_info su on su.is_mdc and su.kind = '单位' and su.code = ih.unit_code"
            + "   where ih.bar_code = b.bar_code || '*' order by ih.id desc limit 1) s on true"
            + " left join lateral (select ih.in_storage_id from in_storage_history ih"
            + "   where ih.bar_code = b.bar_code and ih.in_storage_date = b.in_storage_date order by ih.id limit 1) h on true";

        /// <summary>
        /// 按条形码取得可拆零批次
        /// </summary>
        public DataTable GetScrapsMdcBatchByBarCode(string barCode)
        {
            // This returns one row per batch of the bar code, oldest in-storage date first.
            // ScrapsCount and ScrapsUnit come from the newest in_storage_history row whose bar
            // code is this one with '*' appended. InStorageID comes from the first history row
            // with the batch's own bar code and in-storage date, or is empty when there is none.
            return DbHelper.ExecuteTable(SCRAPS_MDC_BATCH_SQL
                + " where b.bar_code = @p0 order by b.in_storage_date", barCode);
        }

        /// <summary>
        /// 按拼音码取得可拆零批次
        /// </summary>
        public DataTable GetScrapsMdcBatchByChsCode(string chsCode)
        {
            // ilike with @p0 || '%' gives a case-insensitive prefix match, so "ab" finds "ABC".
            // Rows sort by pinyin code, then bar code, then batch date.
            return DbHelper.ExecuteTable(SCRAPS_MDC_BATCH_SQL
                + " where r.chs_code ilike @p0 || '%' order by r.chs_code, b.bar_code, b.in_storage_date", chsCode);
        }

        /// <summary>
        /// 当天是否已有该拆零药品入库
        /// </summary>
        public bool IsScrapsInstorage(string barCode, DateTime day)
        {
            // The parameter is cast to a date, so its time of day is dropped before it is compared
            // with in_date. Any count above zero returns true.
            return Convert.ToInt32(DbHelper.ExecuteScalar(
                "select count(*) from in_storage_history where bar_code = @p0 and in_date = @p1::date",
                barCode, day)) > 0;
        }

        /// <summary>
        /// 拆零出库：源批次库存改为剩余数量
        /// </summary>
        public void ScrapsMdcOutStorage(string barCode, DateTime inStorageDate, int count)
        {
            // The count is set to the given remaining quantity, not decreased by it. The batch is
            // matched on bar code and exact in-storage timestamp, so a timestamp that differs at
            // all updates no row.
            DbHelper.ExecuteNonQuery(
                "update mdc_batch set count = @p2 where bar_code = @p0 and in_storage_date = @p1",
                barCode, inStorageDate, count);
        }

        /// <summary>
        /// 拆零入库记录
        /// </summary>
        public void ScrapsInStorage(InStorageHistory inStorage)
        {
            // Nineteen values bind in column order to @p0 through @p18. Adding a column means
            // keeping the column list, the placeholders and the arguments in step.
            DbHelper.ExecuteNonQuery(
                "insert into in_storage_history (in_storage_id, bar_code, name, chs_code, batch_number, count, price,"
                + " in_date, in_storage_date, production_date, effective_date, license_title, standards, type_code,"
                + " unit_code, drug_form_code, production_factory_code, supply_factory_code, worker)"
                + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18)",
                inStorage.InStorageID, inStorage.BarCode, inStorage.Name, inStorage.ChsCode, inStorage.BatchNumber,
                inStorage.Count, inStorage.Price, inStorage.InDate, inStorage.InStorageDate, inStorage.ProductionDate,
                inStorage.EffectiveDate, inStorage.LicenseTitle, inStorage.Standards, inStorage.TypeCode,
                inStorage.UnitCode, inStorage.DrugFormCode, inStorage.ProductionFactoryCode,
                inStorage.SupplyFactoryCode, inStorage.Worker);
        }

        /// <summary>
        /// 药品是否存在
        /// </summary>
        public bool IsMdcRoomExistBarCode(string barCode)
        {
            // This existence check uses bar code, the same key that UpdateMdcRoom matches on.
            return Convert.ToInt32(DbHelper.ExecuteScalar(
                "select count(*) from mdc_room where bar_code = @p0", barCode)) > 0;
        }

        /// <summary>
        /// 新增药品
        /// </summary>
        public void InsertMdcRoom(MdcRoom mdcRoom)
        {
            // It shares MdcRoomValues with UpdateMdcRoom, which is why bar_code is listed last
            // here: it lands on @p15, the same slot the update uses in its where clause.
            DbHelper.ExecuteNonQuery(
                "insert into mdc_room (name, chs_code, license_title, standards, type_code, unit_code, drug_form_code,"
                + " production_factory_code, min_storage, max_storage, is_fraction, is_discount, is_unsell,"
                + " fraction_base, discount, bar_code)"
                + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15)",
                MdcRoomValues(mdcRoom));
        }

        /// <summary>
        /// 修改药品
        /// </summary>
        public void UpdateMdcRoom(MdcRoom mdcRoom)
        {
            // Every column except bar_code is overwritten. The row is found through @p15, the last
            // value that MdcRoomValues returns.
            DbHelper.ExecuteNonQuery(
                "update mdc_room set name = @p0, chs_code = @p1, license_title = @p2, standards = @p3, type_code = @p4,"
                + " unit_code = @p5, drug_form_code = @p6, production_factory_code = @p7, min_storage = @p8,"
                + " max_storage = @p9, is_fraction = @p10, is_discount = @p11, is_unsell = @p12,"
                + " fraction_base = @p13, discount = @p14 where bar_code = @p15",
                MdcRoomValues(mdcRoom));
        }

        /// <summary>
        /// 药品各列的参数值，条形码在最后
        /// </summary>
        private static object[] MdcRoomValues(MdcRoom mdcRoom)
        {
            // The array order is the contract for both statements. Positions 0 to 14 are column
            // values and position 15 is the bar code, so reordering the array changes what both
            // the insert and the update write.
            return new object[] { mdcRoom.Name, mdcRoom.ChsCode, mdcRoom.LicenseTitle, mdcRoom.Standards,
                mdcRoom.TypeCode, mdcRoom.UnitCode, mdcRoom.DrugFormCode, mdcRoom.ProductionFactoryCode,
                mdcRoom.MinStorage, mdcRoom.MaxStorage, mdcRoom.IsFraction, mdcRoom.IsDiscount, mdcRoom.IsUnSell,
                mdcRoom.FractionBase, mdcRoom.Discount, mdcRoom.BarCode };
        }

        /// <summary>
        /// 新增拆零批次；同一批次再次拆零时数量累加，价格取本次
        /// </summary>
        public void ScrapsInsertMdcBatch(MdcBatch mdcBatch)
        {
            // The on conflict clause needs a unique constraint on (bar_code, in_storage_date).
            // When that batch already exists, count and in_count add the new amounts, so 10 stored
            // plus 4 new gives 14. Prices and price code take the new values, while batch number,
            // dates and supplier keep their stored values.
            DbHelper.ExecuteNonQuery(
                "insert into mdc_batch (bar_code, in_storage_date, batch_number, count, in_count, in_price, out_price,"
                + " production_date, effective_date, supply_factory_code, price_code)"
                + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)"
                + " on conflict (bar_code, in_storage_date) do update set count = mdc_batch.count + excluded.count,"
                + " in_count = mdc_batch.in_count + excluded.in_count, in_price = excluded.in_price,"
                + " out_price = excluded.out_price, price_code = excluded.price_code",
                mdcBatch.BarCode, mdcBatch.InStorageDate, mdcBatch.BatchNumber, mdcBatch.Count, mdcBatch.InCount,
                mdcBatch.InPrice, mdcBatch.OutPrice, mdcBatch.ProductionDate, mdcBatch.EffectiveDate,
                mdcBatch.SupplyFactoryCode, mdcBatch.PriceCode);
        }

        /// <summary>
        /// 药品价格是否存在
        /// </summary>
        public bool IsExistMdcPrice(string barCode, string priceCode)
        {
            // A price is identified by bar code together with price code, the same pair that
            // UpdateMdcPrice matches on.
            return Convert.ToInt32(DbHelper.ExecuteScalar(
                "select count(*) from mdc_price where bar_code = @p0 and price_code = @p1", barCode, priceCode)) > 0;
        }

        /// <summary>
        /// 新增药品价格
        /// </summary>
        public void InsertMdcPrice(MdcPrice mdcPrice)
        {
            DbHelper.ExecuteNonQuery(
                "insert into mdc_price (bar_code, price_code, price_value) values (@p0, @p1, @p2)",
                mdcPrice.BarCode, mdcPrice.PriceCode, mdcPrice.PriceValue);
        }

        /// <summary>
        /// 修改药品价格
        /// </summary>
        public void UpdateMdcPrice(MdcPrice mdcPrice)
        {
            // Only price_value changes. If the bar code and price code pair does not exist, no row
            // is updated.
            DbHelper.ExecuteNonQuery(
                "update mdc_price set price_value = @p2 where bar_code = @p0 and price_code = @p1",
                mdcPrice.BarCode, mdcPrice.PriceCode, mdcPrice.PriceValue);
        }

        #endregion

        #region 中药拆零

        /// <summary>
        /// 可拆零批次的查询：中药信息、批次、分类、单位、产地、供应厂商和批次的入库单号
        /// </summary>
        private const string SCRAPS_CHS_BATCH_SQL =
            "select coalesce(t.name, '') as \"Type\", r.name as \"Name\", coalesce(u.name, '') as \"Unit\", "
            + "coalesce(a.name, '') as \"ProductionArea\", r.standards as \"Standards\", r.id as \"ID\", "
            + "r.type_code as \"TypeCode\", r.unit_code as \"UnitCode\", r.production_area_code as \"ProductionAreaCode\", "
            + "b.price_code as \"PriceCode\", r.chs_code as \"ChsCode\", r.min_storage as \"MinStorage\", "
            + "r.max_storage as \"MaxStorage\", r.is_fraction as \"IsFraction\", r.is_discount as \"IsDiscount\", "
            + "r.is_unsell as \"IsUnSell\", r.fraction_base as \"FractionBase\", r.discount as \"Discount\", "
            + "b.count as \"Count\", b.in_price as \"InPrice\", b.out_price as \"OutPrice\", "
            + "b.supply_factory_code as \"SupplyFactoryCode\", coalesce(f.name, '') as \"SupplyFactory\", "
            + "b.in_storage_date as \"InStorageDate\", "
            + "coalesce((select h.in_storage_id from in_chs_storage_history h where h.chs_mdc_id = b.id "
            + "and h.in_storage_date = b.in_storage_date order by h.id limit 1), '') as \"InStorageID\" "
            + "from mdc_chs_batch b join mdc_chs_room r on r.id = b.id "
            + "left join base_info t on t.is_mdc = false and t.kind = '分类' and t.code = r.type_code "
            + "left join base_info u on u.is_mdc = false and u.kind = '单位' and u.code = r.unit_code "
            + "left join base_info a on a.is_mdc = false and a.kind = '产地' and a.code = r.production_area_code "
            + "left join supply_factory f on f.code = b.supply_factory_code ";

        /// <summary>
        /// 按ID取得可拆零批次
        /// </summary>
        public DataTable GetScrapsMdcChsBatchByID(string id)
        {
            // The shared query coalesces names to empty strings. It reads the in-storage id from a
            // correlated subquery on in_chs_storage_history, matching batch id and in-storage date
            // and taking the lowest history id. Its base_info joins use rows with is_mdc = false,
            // where the medicine query uses rows with is_mdc true.
            return DbHelper.ExecuteTable(SCRAPS_CHS_BATCH_SQL + "where r.id = @p0 order by b.in_storage_date", id);
        }

        /// <summary>
        /// 按拼音码取得可拆零批次
        /// </summary>
        public DataTable GetScrapsMdcChsBatchByChsCode(string chsCode)
        {
            // This is a case-insensitive prefix match on the pinyin code. Sorting by item id and
            // then batch date keeps each item's batches together, oldest first.
            return DbHelper.ExecuteTable(
                SCRAPS_CHS_BATCH_SQL + "where r.chs_code ilike @p0 || '%' order by r.id, b.in_storage_date", chsCode);
        }

        /// <summary>
        /// 当天是否已有该拆零中药入库
        /// </summary>
        public bool IsScrapsInChsStorage(string id, DateTime day)
        {
            // The time of day is dropped in C# with day.Date, where IsScrapsInstorage casts in
            // SQL; both compare a whole day with in_date.
            return Convert.ToInt32(DbHelper.ExecuteScalar(
                "select count(*) from in_chs_storage_history where chs_mdc_id = @p0 and in_date = @p1", id, day.Date)) > 0;
        }

        /// <summary>
        /// 拆零出库：源批次库存改为剩余数量
        /// </summary>
        public void ScrapsMdcChsOutStorage(string id, DateTime inStorageDate, int count)
        {
            // 窗体从表格文字解析入库时间，只到秒
            DbHelper.ExecuteNonQuery(
                "update mdc_chs_batch set count = @p2 where id = @p0 and date_trunc('second', in_storage_date) = @p1",
                id, inStorageDate, count);
        }

        /// <summary>
        /// 拆零入库记录
        /// </summary>
        public void ScrapsInChsStorage(InChsStorageHistory inChsStorage)
        {
            // InDate is stored as its date part, which matches the day.Date value that
            // IsScrapsInChsStorage looks up. coalesce(@p10, '') stores an empty unit code instead
            // of null.
            DbHelper.ExecuteNonQuery(
                "insert into in_chs_storage_history (in_storage_id, chs_mdc_id, name, chs_code, count, price, in_date, "
                + "in_storage_date, standards, type_code, unit_code, production_area_code, supply_factory_code, worker) "
                + "values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, coalesce(@p10, ''), @p11, @p12, @p13)",
                inChsStorage.InStorageID, inChsStorage.ChsMdcID, inChsStorage.Name, inChsStorage.ChsCode,
                inChsStorage.Count, inChsStorage.Price, inChsStorage.InDate.Date, inChsStorage.InStorageDate,
                inChsStorage.Standards, inChsStorage.TypeCode, inChsStorage.UnitCode, inChsStorage.ProductionAreaCode,
                inChsStorage.SupplyFactoryCode, inChsStorage.Worker);
        }

        /// <summary>
        /// 中药是否存在
        /// </summary>
        public bool IsMdcChsRoomExistID(string id)
        {
            // This existence check uses id, the key that UpdateMdcChsRoom matches on.
            return Convert.ToInt32(DbHelper.ExecuteScalar("select count(*) from mdc_chs_room where id = @p0", id)) > 0;
        }

        /// <summary>
        /// 新增中药
        /// </summary>
        public void InsertMdcChsRoom(MdcChsRoom mdcChsRoom)
        {
            // Unlike the medicine insert, the id comes first as @p0. A null unit code is stored as
            // an empty string.
            DbHelper.ExecuteNonQuery(
                "insert into mdc_chs_room (id, name, chs_code, standards, type_code, unit_code, production_area_code, "
                + "is_fraction, is_discount, is_unsell, fraction_base, discount) "
                + "values (@p0, @p1, @p2, @p3, @p4, coalesce(@p5, ''), @p6, @p7, @p8, @p9, @p10, @p11)",
                mdcChsRoom.ID, mdcChsRoom.Name, mdcChsRoom.ChsCode, mdcChsRoom.Standards, mdcChsRoom.TypeCode,
                mdcChsRoom.UnitCode, mdcChsRoom.ProductionAreaCode, mdcChsRoom.IsFraction, mdcChsRoom.IsDiscount,
                mdcChsRoom.IsUnSell, mdcChsRoom.FractionBase, mdcChsRoom.Discount);
        }

        /// <summary>
        /// 修改中药（未选单位时保留原单位）
        /// </summary>
        public void UpdateMdcChsRoom(MdcChsRoom mdcChsRoom)
        {
            // Arguments bind in the same order as the insert, so the id is @p0 and is used only in
            // the where clause. coalesce(@p5, unit_code) keeps the stored unit when the new value
            // is null.
            DbHelper.ExecuteNonQuery(
                "update mdc_chs_room set name = @p1, chs_code = @p2, standards = @p3, "
                + "type_code = @p4, unit_code = coalesce(@p5, unit_code), production_area_code = @p6, "
                + "is_fraction = @p7, is_discount = @p8, is_unsell = @p9, fraction_base = @p10, discount = @p11 where id = @p0",
                mdcChsRoom.ID, mdcChsRoom.Name, mdcChsRoom.ChsCode, mdcChsRoom.Standards, mdcChsRoom.TypeCode,
                mdcChsRoom.UnitCode, mdcChsRoom.ProductionAreaCode, mdcChsRoom.IsFraction, mdcChsRoom.IsDiscount,
                mdcChsRoom.IsUnSell, mdcChsRoom.FractionBase, mdcChsRoom.Discount);
        }

        /// <summary>
        /// 新增拆零批次；同一批次再次拆零时数量累加到已有的拆零批次
        /// </summary>
        public void ScrapsInsertMdcChsBatch(MdcChsBatch mdcChsBatch)
        {
            // This is the same upsert as the medicine batch, keyed on (id, in_storage_date). When
            // the batch exists, counts add up (20 stored plus 5 gives 25) and both prices take the
            // new values. price_code is not in the update list, so an existing batch keeps its
            // stored price code.
            DbHelper.ExecuteNonQuery(
                "insert into mdc_chs_batch (id, in_storage_date, count, in_count, in_price, out_price, supply_factory_code, price_code) "
                + "values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7) "
                + "on conflict (id, in_storage_date) do update set count = mdc_chs_batch.count + excluded.count, "
                + "in_count = mdc_chs_batch.in_count + excluded.in_count, in_price = excluded.in_price, out_price = excluded.out_price",
                mdcChsBatch.ID, mdcChsBatch.InStorageDate, mdcChsBatch.Count, mdcChsBatch.InCount, mdcChsBatch.InPrice,
                mdcChsBatch.OutPrice, mdcChsBatch.SupplyFactoryCode, mdcChsBatch.PriceCode);
        }

        /// <summary>
        /// 中药价格是否存在
        /// </summary>
        public bool IsExistMdcChsPrice(string id, string priceCode)
        {
            // This is the same check as IsExistMdcPrice, keyed on chs_mdc_id instead of bar code.
            return Convert.ToInt32(DbHelper.ExecuteScalar(
                "select count(*) from mdc_chs_price where chs_mdc_id = @p0 and price_code = @p1", id, priceCode)) > 0;
        }

        /// <summary>
        /// 新增中药价格
        /// </summary>
        public void InsertMdcChsPrice(MdcChsPrice mdcChsPrice)
        {
            DbHelper.ExecuteNonQuery(
                "insert into mdc_chs_price (chs_mdc_id, price_code, price_value) values (@p0, @p1, @p2)",
                mdcChsPrice.ChsMdcID, mdcChsPrice.PriceCode, mdcChsPrice.PriceValue);
        }

        /// <summary>
        /// 修改中药价格
        /// </summary>
        public void UpdateMdcChsPrice(MdcChsPrice mdcChsPrice)
        {
            // Only price_value changes. A (chs_mdc_id, price_code) pair that does not exist yet
            // updates no row.
            DbHelper.ExecuteNonQuery(
                "update mdc_chs_price set price_value = @p2 where chs_mdc_id = @p0 and price_code = @p1",
                mdcChsPrice.ChsMdcID, mdcChsPrice.PriceCode, mdcChsPrice.PriceValue);
        }

        #endregion
    }
}
