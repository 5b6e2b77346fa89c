#pragma warning disable 1591

namespace TELVOVIO.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TELVOVIO.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup
        ///   操作の現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string A001_010_DATASAKUSEI {
            get {
                return ResourceManager.GetString("A001_010_DATASAKUSEI", resourceCulture);
            }
        }
        
        internal static string A001_010_IFCSOFT {
            get {
                return ResourceManager.GetString("A001_010_IFCSOFT", resourceCulture);
            }
        }
        
        internal static string A001_010_IFCVER {
            get {
                return ResourceManager.GetString("A001_010_IFCVER", resourceCulture);
            }
        }
        
        internal static string A001_010_MSG_DATASAKUSEIEND {
            get {
                return ResourceManager.GetString("A001_010_MSG_DATASAKUSEIEND", resourceCulture);
            }
        }
        
        internal static string A001_010_MSG_FNDATAIN {
            get {
                return ResourceManager.GetString("A001_010_MSG_FNDATAIN", resourceCulture);
            }
        }
        
        internal static string A001_010_MSG_HUSEZUDATA {
            get {
                return ResourceManager.GetString("A001_010_MSG_HUSEZUDATA", resourceCulture);
            }
        }
        
        internal static string A001_010_MSG_HUSEZUSAKUSEI {
            get {
                return ResourceManager.GetString("A001_010_MSG_HUSEZUSAKUSEI", resourceCulture);
            }
        }
        
        internal static string A001_010_MSG_RCDATAIN {
            get {
                return ResourceManager.GetString("A001_010_MSG_RCDATAIN", resourceCulture);
            }
        }
        
        internal static string A001_010_MSG_SEKISANDATA {
            get {
                return ResourceManager.GetString("A001_010_MSG_SEKISANDATA", resourceCulture);
            }
        }
        
        internal static string A001_010_MSG_SEKISANDATASAKUSEI {
            get {
                return ResourceManager.GetString("A001_010_MSG_SEKISANDATASAKUSEI", resourceCulture);
            }
        }
        
        internal static string A001_010_MSG_SETEIFILEKOSHIN {
            get {
                return ResourceManager.GetString("A001_010_MSG_SETEIFILEKOSHIN", resourceCulture);
            }
        }
        
        internal static string A001_010_MSG_SETEIFILEKOSHINEND {
            get {
                return ResourceManager.GetString("A001_010_MSG_SETEIFILEKOSHINEND", resourceCulture);
            }
        }
        
        internal static string A001_010_MSG_SETEIFILEKOSHINERR {
            get {
                return ResourceManager.GetString("A001_010_MSG_SETEIFILEKOSHINERR", resourceCulture);
            }
        }
        
        internal static string A001_010_SETEIFILEKOSHIN {
            get {
                return ResourceManager.GetString("A001_010_SETEIFILEKOSHIN", resourceCulture);
            }
        }
        
        internal static string A001_010_SHIAGEHYO {
            get {
                return ResourceManager.GetString("A001_010_SHIAGEHYO", resourceCulture);
            }
        }
        
        internal static string A001_010_STBDATAMAKEEND {
            get {
                return ResourceManager.GetString("A001_010_STBDATAMAKEEND", resourceCulture);
            }
        }
        
        internal static string A001_010_STBDATAREADEND {
            get {
                return ResourceManager.GetString("A001_010_STBDATAREADEND", resourceCulture);
            }
        }
        
        internal static string A001_010_STBDATAREADERR {
            get {
                return ResourceManager.GetString("A001_010_STBDATAREADERR", resourceCulture);
            }
        }
        
        internal static string A001_010_STBSOFT {
            get {
                return ResourceManager.GetString("A001_010_STBSOFT", resourceCulture);
            }
        }
        
        internal static string A001_010_STBVER {
            get {
                return ResourceManager.GetString("A001_010_STBVER", resourceCulture);
            }
        }
    }
}
