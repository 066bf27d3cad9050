/*
 * Lazily creates one shared instance that finds WSLC_STARTUP.MSG in the application's startup
 * directory, matching the name without regard to case, and loads it into an IniContainer.
 * GetInstance runs this load once, and IsEmpty reports whether the file was missing or failed to
 * load. GetString and GetStrings pass their lookups to that container.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using SYBETO.ProfileManagement.Common;

namespace SYBETO.StartupManagement
{
    public class PhiloMsg
    {
        private static PhiloMsg instance = null;

        private IniContainer iniCntr = null;

        private bool isEmpty;
        public bool IsEmpty
        {
            get { return isEmpty; }
        }

        private PhiloMsg()
        {

        }

        public static PhiloMsg GetInstance()
        {
            if (instance == null)
            {
                instance = new PhiloMsg();
                // The file is read only when the instance is first created, so a missing or
                // unloadable file is not retried on later calls.
                instance.isEmpty = !instance.ReadWslcStartupMsg(); 
            }

            return instance;
        }

        private bool ReadWslcStartupMsg()
        {
            DirectoryInfo di = new DirectoryInfo(Application.StartupPath);
            FileInfo[] fia = di.GetFiles();

            FileInfo wslcInfo = null;
            foreach (FileInfo fi in fia)
            {
                // Upper-casing the name makes the match case-insensitive, so wslc_startup.msg is
                // found too.
                if (fi.Name.ToUpper() == "WSLC_STARTUP.MSG")
                {
                    wslcInfo = fi;
                    break;
                }
            }

            if (wslcInfo == null)
            {
                return false;
            }

            // The container is created before Load, so a failed load leaves it non-null, while a
            // missing file leaves iniCntr null.
            instance.iniCntr = new IniContainer();
            instance.iniCntr.Name = "WSLC_STARTUP_MSG";
            if (!instance.iniCntr.Load(wslcInfo.FullName))
            {
                return false;
            }

            return true;
        }

        public string GetString(string sectionName, string key)
        {
            // Callers check IsEmpty first, since iniCntr is null when no file was found.
            return instance.iniCntr.GetValue(sectionName, key);
        }

        public IList<string> GetStrings(string sectionName, string pattern)
        {
            return instance.iniCntr.GetValues(sectionName, pattern);
        }

        private string ProcessSpecialChars(string strIn)
        {
            string strOut = "";
            for(int i = 0; i < strIn.Length; ++i)
            {
                if(strIn[i] == '\\' &&
                    i < strIn.Length - 1 
                    )
                {
                    // Any other character after a backslash drops the backslash and is copied on
                    // the next pass, so \t gives t. A trailing backslash fails the bounds check
                    // and is kept. For example, a\nb becomes a, newline, b.
                    switch(strIn[i + 1])
                    {
                        case 'n': 
                            strOut += "\n"; 
                            ++i;
                            break;
                        case 'r': 
                            strOut += "\r"; 
                            ++i;
                            break;
                        case '\\': 
                            strOut += @"\"; 
                            ++i;
                            break;
                    }
                    continue;
                }

                strOut += strIn[i];
            }

            return strOut;
        }
    }
}
