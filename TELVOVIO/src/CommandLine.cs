/*
 * Reads the process arguments into a system name, a CSV path, an optional RC folder and an INI
 * folder. The properties hold usable values only after GetCommandLine returns true. The first
 * argument chooses the layout: four arguments for the FKSRC/FKSST/RCSS names, three for everything
 * else.
 */
using System;

namespace TELVOVIO
{
     class CommandLine
    {
        /// <summary>
        /// GetCommandLine compares literal strings rather than these constants.
        /// </summary>
        public static class SYSNAME
        {
            public const String RC8 = "FKSRC80";
            public const String RC9 = "FKSRC90";
            public const String FN = "FKSFN70";
            public const String FNSS = "FNSS";
            public const String ST = "FKSST";
            public const String ST4 = "FKSST4";
            public const String RCSS = "RCSS";
        }

        private string _sysName;

        public string SysName
        {
            get { return _sysName; }
            set { _sysName = value; }
        }

        private string _csvFullPath;

        public string CsvFullPath
        {
            get { return _csvFullPath; }
            set { _csvFullPath = value; }
        }

        private string _rcFolderPath;

        public string RcFolderPath
        {
            get { return _rcFolderPath; }
            set { _rcFolderPath = value; }
        }
        
        private string _iniFolderPath;

        public string IniFolderPath
        {
            get { return _iniFolderPath; }
            set { _iniFolderPath = value; }
        }

        /// <summary>
        /// コマンドラインの解析
        /// </summary>
        /// <returns></returns>
        public bool GetCommandLine()
        {
            try
            {
                // Element 0 is the program path, so the real arguments start at index 1.
                string[] Command = System.Environment.GetCommandLineArgs();

                bool errChk = false;

                if (Command == null)
                {
                    errChk = true;
                }
                // If there are fewer arguments than an index reads, it throws, and the catch
                // returns false.
                if (Command[1] == "" || Command[2] == "")
                {
                    errChk = true;
                }
                if (errChk)
                {
                    return false;
                }

                // The IndexOf test accepts any name containing "FKSST", which already covers
                // "FKSST4".
                if (Command[1].CompareTo("FKSRC80") == 0 ||
                    Command[1].CompareTo("FKSRC90") == 0 ||
                    Command[1].IndexOf("FKSST") >= 0 ||
                    Command[1].CompareTo("FKSST4") == 0 ||
                    Command[1].CompareTo("RCSS") == 0)
                {
                    _sysName = Command[1];
                    _csvFullPath = Command[2];
                    _rcFolderPath = Command[3];
                    _iniFolderPath = Command[4];

                    // Adds a trailing backslash so file names can be appended; for example,
                    // "C:\work" becomes "C:\work\". An empty path makes Substring throw, and the
                    // method returns false.
                    if (_rcFolderPath.Substring(_rcFolderPath.Length - 1) != "\\")
                    {
                        _rcFolderPath = _rcFolderPath + "\\";
                    }
                }
                else if (Command[1].CompareTo("FNSS") == 0)
                {
                    _sysName = "FNSS";
                    _csvFullPath = Command[2];
                    _iniFolderPath = Command[3];
                }
                else
                {
                    _sysName = "FKSFN70";
                    _csvFullPath = Command[2];
                    _iniFolderPath = Command[3];
                }

                if (_iniFolderPath.Substring(_iniFolderPath.Length - 1) != "\\")
                {
                    _iniFolderPath = _iniFolderPath + "\\";
                }

                return true;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                return false;
            }
        }
    }
}
