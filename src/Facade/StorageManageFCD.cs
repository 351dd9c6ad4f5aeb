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
            return DbHelper.ExecuteTable("select h.count as \"Count\", h.price as \"Price\", s.name as \"SupplyFactory\", h.in_storage_date as \"InStorageDate\" "
                + "from in_storage_history h left join supply_factory s on s.code = h.supply_factory_code "
                + "where h.bar_code = @p0 order by h.in_storage_date desc", barCode);
        }

        /// <summary>
        /// 中药入库历史
        /// </summary>
        public DataTable GetInChsStorageByChsMdcID(string id)
        {
            return DbHelper.ExecuteTable("select h.count as \"Count\", h.price as \"Price\", s.name as \"SupplyFactory\", h.in_storage_date as \"InStorageDate\" "
                + "from in_chs_storage_history h left join supply_factory s on s.code = h.supply_factory_code "
                + "where h.chs_mdc_id = @p0 order by h.in_storage_date desc", id);
        }

        #endregion

        #region 药品拆零

        /// <summary>
        /// 按条形码取得可拆零批次
        /// </summary>
        public DataTable GetScrapsMdcBatchByBarCode(string barCode)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 按拼音码取得可拆零批次
        /// </summary>
        public DataTable GetScrapsMdcBatchByChsCode(string chsCode)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 当天是否已有该拆零药品入库
        /// </summary>
        public bool IsScrapsInstorage(string barCode, DateTime day)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 拆零出库：源批次库存改为剩余数量
        /// </summary>
        public void ScrapsMdcOutStorage(string barCode, DateTime inStorageDate, int count)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 拆零入库记录
        /// </summary>
        public void ScrapsInStorage(InStorageHistory inStorage)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 药品是否存在
        /// </summary>
        public bool IsMdcRoomExistBarCode(string barCode)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 新增药品
        /// </summary>
        public void InsertMdcRoom(MdcRoom mdcRoom)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 修改药品
        /// </summary>
        public void UpdateMdcRoom(MdcRoom mdcRoom)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 新增拆零批次
        /// </summary>
        public void ScrapsInsertMdcBatch(MdcBatch mdcBatch)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 药品价格是否存在
        /// </summary>
        public bool IsExistMdcPrice(string barCode, string priceCode)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 新增药品价格
        /// </summary>
        public void InsertMdcPrice(MdcPrice mdcPrice)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 修改药品价格
        /// </summary>
        public void UpdateMdcPrice(MdcPrice mdcPrice)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region 中药拆零

        /// <summary>
        /// 按ID取得可拆零批次
        /// </summary>
        public DataTable GetScrapsMdcChsBatchByID(string id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 按拼音码取得可拆零批次
        /// </summary>
        public DataTable GetScrapsMdcChsBatchByChsCode(string chsCode)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 当天是否已有该拆零中药入库
        /// </summary>
        public bool IsScrapsInChsStorage(string id, DateTime day)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 拆零出库：源批次库存改为剩余数量
        /// </summary>
        public void ScrapsMdcChsOutStorage(string id, DateTime inStorageDate, int count)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 拆零入库记录
        /// </summary>
        public void ScrapsInChsStorage(InChsStorageHistory inChsStorage)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 中药是否存在
        /// </summary>
        public bool IsMdcChsRoomExistID(string id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 新增中药
        /// </summary>
        public void InsertMdcChsRoom(MdcChsRoom mdcChsRoom)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 修改中药
        /// </summary>
        public void UpdateMdcChsRoom(MdcChsRoom mdcChsRoom)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 新增拆零批次
        /// </summary>
        public void ScrapsInsertMdcChsBatch(MdcChsBatch mdcChsBatch)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 中药价格是否存在
        /// </summary>
        public bool IsExistMdcChsPrice(string id, string priceCode)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 新增中药价格
        /// </summary>
        public void InsertMdcChsPrice(MdcChsPrice mdcChsPrice)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 修改中药价格
        /// </summary>
        public void UpdateMdcChsPrice(MdcChsPrice mdcChsPrice)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
