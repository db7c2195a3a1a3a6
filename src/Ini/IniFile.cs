using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Ini
{
    //カスタムINIクラス
    public class IniFile
    {
        //INIファイルのパスを格納する変数を宣言
        public string path;

        //カスタム関数のキー項目を書き込むためにアンマネージドDLL(kernel32.dll)内のメソッドを呼び出す
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(
                        string section, //INIファイルのセクション名
                        string key, //INIファイルのキー名
                        string val, //INIファイルのキーの値
                        string filePath);   //Fileのパス※INIファイルのパスのこと

        //カスタム関数のキー項目を取得するためにアンマネージドDLL(kernel32.dll)内のメソッドを呼び出す
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(
                        string section, //INIファイルのセクション名
                        string key, //INIファイルのキー名
                        string def, //iniファイル内に指定したキーが見つからなかった時に返す初期値
                        StringBuilder retVal, //取得したiniファイルの文字列を返す
                        int size, //kernel32.dllへ渡す引数の最大値
                        string filePath); //INIファイルのパス

        //INIファイルのパスを指定するコンストラクタ
        public IniFile(string INIPath)
        {
            //引数をpathに代入
            path = INIPath;
        }

        //引数がない場合は、実行ファイルと同じ名前のiniファイルのパスを設定する
        public IniFile()
        {
            //System.IO.Path.ChangeExtension…指定されたパスの拡張子を変更します。
            //指定されたパス文字列の拡張子を "ini" に変更します。
            //Application.ExecutablePath:実行可能ファイルのパス
            path = System.IO.Path.ChangeExtension(Application.ExecutablePath, "ini");
        }

        //iniファイル内のキーの項目に値を書き込みする
        public void IniWriteValue(string Section, string Key, string Value)
        {
            //アンマネージドDLL(kernel32.dll)内部のWritePrivateProfileStringへ値を引き渡す
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        //iniファイルからキーの値を読み込むメソッド
        public string IniReadValue(string Section, string Key)
        {
            //255文字の枠を確保するためにStringBulder型の宣言
            StringBuilder temp = new StringBuilder(255);

            //アンマネージドDLL(kernel32.dll)内部のGetPrivateProfileStringに枠として使用する255文字分を
            //値を格納するための引数として渡して値を格納する
            GetPrivateProfileString(Section, Key, "", temp, 255, this.path);

            //値を格納したら文字列化してReturnで返す
            return temp.ToString();
        }
    }
}
