/*
 * Holds the static settings of the picture watcher: folder paths, the watermark file, the model
 * ID, author names and a cached node table used to map folders to nodes.
 */
using EvreTix.Common;
using EvreTix.SQLDAL;

//图片管理器的配置文件
namespace EvreTix.Extend.Comp
{
    public class PicConfig
    {
        private static System.Data.DataTable _nodeDT = null;
        public static System.Data.DataTable NodeDT
        {
            get
            {
                // The node table is read on first access and kept; it is assigned only here, so
                // nodes added later are not seen by GetNodeIDByDir.
                if (_nodeDT == null)
                {
                    _nodeDT = DBCenter.SelWithField("ZL_Node", "NodeID,NodeName,ParentID");
                }
                return _nodeDT;
            }
        }
        public static string[] Authors = "青山,松风,秋水,春雨,夏荷,冬雪,晓月,星河,清泉,远峰,细雨,微澜,晚霞,朝晖,落叶,寒梅,江帆,溪桥,林泉,烟波".Split(',');
        public static int ModelID = 52; //图片管理模块ID
        public static string PicVDir = "/UploadFiles/Pics/";
        public static string PicVThumb = "/UploadFiles/PicsThumb/";
        public static string WaterImg = function.VToP("/UploadFiles/cover.png");
        public static string PicDir = function.VToP(PicVDir);
    }
}
