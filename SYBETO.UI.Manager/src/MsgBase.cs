/*
 * Keeps one message INI file and rebuilds it only when a different file name is requested;
 * subclasses override ReadMsgFile to load messages.
 */
using System.IO;
using System.Windows.Forms;
using SYBETO.IO.IniFile;



namespace SYBETO.UI.Manager
{
	public class MsgBase
	{
        internal IniFile msgFile;
        public bool showWarnings = true;

		public MsgBase()
		{
		}

        internal virtual void SetMsgFileName(string msgFileName)
        {
            if (msgFile == null || msgFile.FileName != msgFileName)
            {
                msgFile = new IniFile(msgFileName);
                // A new IniFile is kept even for a missing file, but ReadMsgFile only runs when
                // the file exists.
                if (File.Exists(msgFileName))
                {
                    ReadMsgFile();
                }
            }
        }
        internal virtual void ReadMsgFile()
        {
        }
    }
}
