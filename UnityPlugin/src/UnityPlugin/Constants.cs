/*
 * Fixed names of the XML update and file-list files, plus the limit on failed HTTP downloads.
 */
namespace UnityPlugin
{
    class Constants
    {
        public static string LocalUpdateInfoFileName = "localupdateinfo.xml";
        public static string UpdateInfoFileName = "updateinfo.xml";
        public static string FileListFileName = "filelist.xml";
        public static string ServerFileListFileName = "serverfilelist.xml";

        public static int MaxHttpDownLoadFailCount = 3;
    }
}
