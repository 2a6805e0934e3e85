/*
 * Watches a picture folder and its subfolders and mirrors file changes into the picture table and
 * the shared content table. A created image is handled on a pool thread: after a 30-second wait
 * B_Ex_Pic.Insert writes both rows, then a 600-pixel watermarked thumbnail is saved and its path
 * written back to the row. A deleted image removes its rows and files through DelByPath, and a
 * rename rewrites the stored virtual path. Start and Close share one static watcher.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using EvreTix.Safe;
using System;
using EvreTix.SQLDAL;
using EvreTix.Model;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Linq;
using EvreTix.BLL.Helper;

namespace EvreTix.Extend.Comp
{
    /// <summary>
    /// 检测文件夹中的文件变动
    /// </summary>
    public class B_Ex_PicWatcher
    {
        /// <summary>
        /// Start creates the watcher only while this is null, and Close sets it back to null so a
        /// later Start builds a new one.
        /// </summary>
        private static System.IO.FileSystemWatcher watcher;
        public static void Start()
        {
            // Both folders are created first, because FileSystemWatcher needs an existing path and
            // thumbnails are later saved into PicVThumb.
            if (!Directory.Exists(PicConfig.PicDir)) { Directory.CreateDirectory(PicConfig.PicDir); }
            if (!Directory.Exists(function.VToP(PicConfig.PicVThumb))) { Directory.CreateDirectory(function.VToP(PicConfig.PicVThumb)); }
            if (watcher == null)
            {
                watcher = new FileSystemWatcher(PicConfig.PicDir, "*.*");
                watcher.Created += OnCreated;
                watcher.Deleted += OnDeleted;
                watcher.Renamed += OnRenamed;
                watcher.EnableRaisingEvents = true;
                watcher.IncludeSubdirectories = true;
            }
        }
        public static void Close()
        {
            watcher.Created -= OnCreated;
            watcher.Deleted -= OnDeleted;
            watcher.Renamed -= OnRenamed;
            watcher.EnableRaisingEvents = false;
            watcher = null;
        }
        //流水线多线程处理：拷贝(瞬间完成)->移动到目录中(上传完成)->缩略图|封面|展览,入库
        //直接通过BLL完成数据访问,要求一个请求中完成,只能进行简单操作,无法实例化控制器,因为与UI有关
        private static void OnCreated(object sender, FileSystemEventArgs e)
        {
            // Non-image files are dropped before any work is queued, so only images get rows and
            // thumbnails.
            if (!SafeC.IsImageFile(e.FullPath)) { return; }
            Task.Run(() =>
            {
                System.Drawing.Bitmap bit = null;
                System.Drawing.Image img = null;

                try
                {
                    // The event handler returns at once, and Insert and FromFile open the file
                    // only after this 30-second wait on the pool thread.
                    Thread.Sleep(30000);
                    DataRow dr = B_Ex_Pic.Insert(e.FullPath);
                    // The image is reloaded from the row's virtual pic path converted back to a
                    // physical path, not from e.FullPath.
                    img = Image.FromFile(function.VToP(DataConvert.CStr(dr["pic"])));
                    bit = ImgHelper.ZoomImg(img, 600, 600, true);
                    DrawWaterImage(bit);
                    // The thumbnail name is the new row ID plus the source extension; for example,
                    // ID 42 for /UploadFiles/Pics/a.png gives /UploadFiles/PicsThumb/42.png.
                    string thmbPath = B_Ex_Pic.GetThumbVPath(dr);
                    ImgHelper.SaveImage(thmbPath, bit);
                    List<SqlParameter> pars = new List<SqlParameter>() { new SqlParameter("thumb", thmbPath) };
                    DBCenter.UpdateSQL(B_Ex_Pic.TbName, "thumbnail=@thumb", "ID=" + dr["ID"], pars);
                }
                catch (Exception ex)
                {
                    // Any failure, including an unreadable file, is only logged, so a row can
                    // exist without a thumbnail.
                    BLL.ZLLog.L("image error:|" + ex.Message);
                }
                finally
                {
                    if (img != null) { img.Dispose(); }
                    if (bit != null) { bit.Dispose(); }
                }
                return Task.CompletedTask;
            });
        }
        //在图像上绘制图片水印
        private static void DrawWaterImage(System.Drawing.Image image)
        {
            // Without a watermark file the image is left unchanged.
            if (!File.Exists(PicConfig.WaterImg)) { return; }
            using Image watermark = Image.FromFile(PicConfig.WaterImg);
            using Graphics g = Graphics.FromImage(image);
            // The watermark sits 50 pixels in from the right and bottom edges; for example, a
            // 600x400 image and a 100x40 mark give x=450, y=310.
            int x = image.Width - 50 - watermark.Width;
            int y = image.Height - 50 - watermark.Height;
            try
            {
                float transparency = 0.8f;//水印透明度
                System.Drawing.Imaging.ImageAttributes imageattr = new System.Drawing.Imaging.ImageAttributes();
                System.Drawing.Imaging.ColorMap colormap = new System.Drawing.Imaging.ColorMap();
                // The remap turns fully opaque pure green pixels of the watermark into fully
                // transparent ones.
                colormap.OldColor = Color.FromArgb(255, 0, 255, 0);
                colormap.NewColor = Color.FromArgb(0, 0, 0, 0);
                System.Drawing.Imaging.ColorMap[] remapTable = { colormap };
                imageattr.SetRemapTable(remapTable, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                // This is an identity matrix except for the alpha row, which multiplies every
                // pixel's alpha by 0.8.
                float[][] colorMatrixElements = {
                    new float[]{1.0f,  0.0f,  0.0f,  0.0f, 0.0f},
                    new float[]{0.0f,  1.0f,  0.0f,  0.0f, 0.0f},
                    new float[]{0.0f,  0.0f,  1.0f,  0.0f, 0.0f},
                    new float[]{0.0f,  0.0f,  0.0f,  transparency, 0.0f},
                    new float[]{0.0f,  0.0f,  0.0f,  0.0f, 1.0f}
                };
                System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix(colorMatrixElements);
                imageattr.SetColorMatrix(colorMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                g.DrawImage(watermark, new Rectangle(x, y, watermark.Width, watermark.Height), 0, 0, watermark.Width, watermark.Height, GraphicsUnit.Pixel, imageattr);
            }
            catch (Exception) { return; }
        }
        private static void OnDeleted(object sender, FileSystemEventArgs e)
        {
            if (!SafeC.IsImageFile(e.FullPath)) { return; }
            B_Ex_Pic.DelByPath(e.FullPath);
        }
        private static void OnRenamed(object sender, RenamedEventArgs e)
        {
            List<SqlParameter> pars = new List<SqlParameter>() {
                new SqlParameter("newPath",function.PToV(e.FullPath)),new SqlParameter("oldPath",function.PToV(e.OldFullPath)), new SqlParameter("name",e.Name)
            };
            // Rows are matched on the old virtual path and set to the new one; both paths go
            // through PToV so they compare with the stored pic values.
            DBCenter.UpdateSQL(B_Ex_Pic.TbName, "pic=@newPath", "pic=@oldPath", pars);
        }
    }

    /// <summary>
    /// 图片模型业务类
    /// </summary>
    public class B_Ex_Pic
    {
        /// <summary>
        /// The table name is shared by codeBll, the thumbnail and rename updates, and the delete
        /// from the common model table.
        /// </summary>
        public static string TbName = "ZL_C_image";
        //此处若使用完全引用,将会扩大业务层的耦合度
        public static BLL.Content.B_Content conBll = new BLL.Content.B_Content();
        public static BLL.CreateJS.B_CodeModel codeBll = new BLL.CreateJS.B_CodeModel(TbName);
        public static string PK = "ID";


        /// <summary>
        /// 递归查找文件所在节点,若未指定文件夹,则返回FristNodeID
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static int GetNodeIDByDir(string path, ref int firstNodeID)
        {
            //UploadFiles/Pics/每日推荐/
            path = function.PToV(path);
            // The picture root and the file name are stripped; for example,
            // /UploadFiles/Pics/A/B/x.jpg becomes A/B, which splits into [A, B].
            path = path.Replace(PicConfig.PicVDir, "");
            path = path.Substring(0, path.LastIndexOf("/"));
            string[] arr = path.Split("/".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            int parentId = 0;//用于父节点查上级,从顶层跑起
            for (int i = 0; i < arr.Length; i++)
            {
                // Each folder name is looked up as a child of the last matched node, starting from
                // top-level nodes with ParentID 0, and quotes are doubled for the DataTable
                // filter. A name with no match leaves parentId unchanged, so the next name is
                // searched under the same parent.
                var drs = PicConfig.NodeDT.Select("NodeName='" + arr[i].Replace("'", "''") + "' AND ParentID=" + parentId);
                if (drs.Length > 0)
                {
                    parentId = DataConvert.CLng(drs[0]["NodeID"]);
                    //当匹配不到子节点时会被自动赋0
                    if (firstNodeID == 0) { firstNodeID = parentId; }
                }
            }
            //若指定到了文件夹时FirstNodeID在应为0
            if (parentId == firstNodeID) { firstNodeID = 0; }
            // Example: A is node 5 and B is node 9 under it, so A/B returns 9 with firstNodeID 5.
            // For A alone both values are 5, so firstNodeID is reset to 0 and 5 is returned.
            return parentId;
        }
        public static DataRow Insert(string path)
        {
            System.IO.FileInfo file = new System.IO.FileInfo(path);
            var com = new Model.Content.M_CommonData();
            DataRow dr = codeBll.NewModel();
            string title = file.Name.Split('.')[0];
            string author = "";
            if (title.Contains("@"))
            {
                author = title.Split('@')[0];
                title = title.Split('@')[1];
            }
            else
            {
                var r = new Random();
                var num = r.Next(0, PicConfig.Authors.Length);
                author = PicConfig.Authors[num];
            }
            // The virtual path is rebuilt by removing the physical root, turning backslashes into
            // slashes and prefixing PicVDir.
            string vPath = file.FullName.Replace(PicConfig.PicDir, "").Replace("\\", "/");
            vPath = PicConfig.PicVDir + vPath;
            dr["pic"] = vPath;
            dr["author"] = author;
            dr["types"] = Path.GetExtension(vPath).Trim('.');
            dr["size"] = FileSystemObject.GetFileSize(file.Length.ToString());
            try
            {
                // If EXIF reading fails, the column gets an empty JSON object and the error is
                // logged, so the insert still goes ahead.
                var imgInfo = new EvreTix.BLL.Helper.Img.ExifInfo().FromImagePath(file.FullName);
                dr["exif"] = Newtonsoft.Json.JsonConvert.SerializeObject(imgInfo);
            }
            catch (Exception ex) { dr["exif"] = "{}"; BLL.ZLLog.L(file.FullName + " exif error:" + ex.Message); }

            // The new ID goes into both the picture row and the common record's ItemID; DelByPath
            // uses this link to delete both rows.
            dr["ID"] = com.ItemID = codeBll.Insert(dr, "id");
            //数据写入公共表
            int firstNodeID = 0;
            com.Title = title;
            com.NodeID = GetNodeIDByDir(path, ref firstNodeID);
            com.FirstNodeID = firstNodeID;
            com.ModelID = PicConfig.ModelID;
            com.Inputer = "admin";
            com.TableName = TbName;
            com.Status = 99;
            com.InfoID = 1;
            com.GeneralID = conBll.insert(com);
            return dr;
        }
        /// <summary>
        /// 删除某个文件,并将尝试删除其缩略图
        /// </summary>
        /// <param name="path"></param>
        public static void DelByPath(string path)
        {
            DataRow dr = SelModelByPath(path);
            if (dr != null)
            {
                DelFileByDR(dr);
                DBCenter.DelByIDS(TbName, PK, DataConvert.CStr(dr["ID"]));
                //HTTP公共表中
                DBCenter.DelByWhere("ZL_CommonModel", "ItemID=" + dr["ID"] + " AND TableName='" + TbName + "'");
            }
        }
        public static DataRow SelModelByPath(string path)
        {
            path = function.PToV(path);
            List<SqlParameter> pars = new List<SqlParameter>() { new SqlParameter("path", path) };
            DataTable dt = codeBll.SelByWhere("pic=@path", "ID DESC", pars.ToArray());
            if (dt.Rows.Count > 0) { return dt.Rows[0]; }
            else { return null; }
        }

        public static string GetThumbVPath(DataRow dr)
        {
            return PicConfig.PicVThumb + DataConvert.CStr(dr["ID"]) + Path.GetExtension(DataConvert.CStr(dr["pic"]));
        }
        private static void DelFileByDR(DataRow dr)
        {
            if (dr == null) { return; }
            string picPath = function.VToP(DataConvert.CStr(dr["pic"]));
            if (File.Exists(picPath)) { File.Delete(picPath); }
            // An empty thumbnail value stays empty, and File.Exists on an empty string is false,
            // so nothing is deleted for pictures without a thumbnail.
            string thumb = DataConvert.CStr(dr["thumbnail"]);
            if (!string.IsNullOrEmpty(thumb)) { thumb = function.VToP(thumb); }
            if (File.Exists(thumb)) { File.Delete(thumb); }
        }
    }
}
