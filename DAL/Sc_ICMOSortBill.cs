/*
 * Reads resource capacity from Gy_SourceWorkQty for scheduling; the class holds no state between
 * calls.
 */
using System.Data;
using Pub_Class;
using SQLHelper;

namespace DAL
{
    /// <summary>排产：生产资源的产能（Gy_SourceWorkQty）。</summary>
    public class ClsSc_ICMOSortBill
    {
        /// <summary>产品在工序上每小时的产量；lngSourceID 为 0 时取各资源的平均，没有产能时为 0。</summary>
        public float GetSourceWorkQty(long lngMaterID, long lngProcID, long lngSourceID)
        {
            string sReturn = "";
            // When lngSourceID is 0, the test @p2=0 is true for every row, so all resources of
            // that material and process are averaged.
            DataSet ds = new ClsCN().RunProcReturn("select avg(HWorkQty) from Gy_SourceWorkQty where HMaterID=@p0 and HProcID=@p1 and (@p2=0 or HSourceID=@p2)",
                "Gy_SourceWorkQty", ref sReturn, lngMaterID, lngProcID, lngSourceID);
            return ds == null ? 0 : (float)ClsPub.isDoule(ds.Tables[0].Rows[0][0]);
        }
    }
}
