/*
 * Fills a read-only grid with one row per listed module, giving its name and the file version
 * found on disk, and puts the main module's Comments text in the top box. For each name the path
 * is resolved first and the version is read only if that file exists.
 */
using System;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;

namespace VideoTrack
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            // The executable is the only entry passed true, so only its Comments text reaches the
            // date box; rows appear in the order of these calls.
            getModuleInfo("VideoTrack.exe", true);
            getModuleInfo("GarmapFileDll.dll", false);
            getModuleInfo("MapBmpManager.dll", false);
            getModuleInfo("ViewRegion.dll", false);
            getModuleInfo("GeoCalc.dll", false);
            getModuleInfo("FlightAnalysis.dll", false);
            getModuleInfo("ifpnglib.dll", false);
            getModuleInfo("libpng12.dll", false);
            getModuleInfo("zlib1.dll", false);

        }

        private void getModuleInfo(string moduleName, bool fMainModule)
        {
            try
            {
                String modulePath = getModulePath(moduleName);
                String version = "";

                // An empty path means getModulePath found nothing or failed, and the PATH fallback
                // may name a missing file; in both cases version lookup is skipped.
                if ("" != modulePath && System.IO.File.Exists(modulePath))
                {
                    FileVersionInfo fileInfo = FileVersionInfo.GetVersionInfo(modulePath);
                    version = fileInfo.FileVersion;
                    if (fMainModule)
                    {
                        // Comments属性に最新のビルド日を入れている
                        tBDate.Text = fileInfo.Comments;
                    }
                }

                // A row is added even when the path is empty or the file is missing, so the module
                // still shows up with an empty version cell; an exception from the version lookup
                // shows a message and adds no row.
                this.dGVAbout.Rows.Add(moduleName,version);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:getModuleInfo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the module's full path, or an empty string when no PATH entry matches or an
        /// error occurs; a file in the executable's folder takes precedence over PATH.
        /// </summary>
        private String getModulePath(String moduleName)
        {
            String path = "";
        
            try
            {
                /*
                 * 1: check current directory
                 * 2: it's not in current directory, find a file in PATH environment */
                
                // 1
                String sApplicationPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                String filePath = sApplicationPath + "\\" + moduleName;

                if (System.IO.File.Exists(filePath))
                {
                    path = filePath;
                }
                else
                {
                    // 2

                    String pathEnv = Environment.GetEnvironmentVariable("Path");
                    // If the Path variable is unset, GetEnvironmentVariable returns null and this
                    // Split throws; the catch below reports it and the empty path is returned.
                    String[] pathArray = pathEnv.Split(new string[] { ";" }, StringSplitOptions.None);

                    filePath = "";
                    foreach (String onePath in pathArray)
                    {
                        // Only the first entry in which the folder name is found past position 0
                        // is used; whether the file exists there is checked later by
                        // getModuleInfo.
                        if (0 < onePath.IndexOf(@"Galnono\Common"))
                        {
                            filePath = onePath + "\\" + moduleName;
                            break;
                        }
                    }

                    path = filePath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:getModulePath", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return(path);
        }

    }
}
