/*
 * Saves and loads nine string settings in a text file in the current working directory, one
 * setting per line in a fixed order. The eighth entry may hold line breaks, so they are written as
 * <br> and turned back into CRLF on load, which keeps each entry on a single line.
 */
using System;
using System.IO;

namespace Stamp
{
    class settingProperties
    {
        private const string PROPERTY_FILE_NAME = "Stamp.set";

        /// <summary>
        /// プロパティーの保存
        /// </summary>
        /// <param name="setting"></param>
        public void setProperty(string[] setting)
        {
            // Overwrites any existing file. The caller must pass at least nine elements, and
            // element 7 must not be null because Replace is called on it.
            using (var sw = new StreamWriter(PROPERTY_FILE_NAME))
            {
                sw.WriteLine(setting[0]);
                sw.WriteLine(setting[1]);
                sw.WriteLine(setting[2]);
                sw.WriteLine(setting[3]);
                sw.WriteLine(setting[4]);
                sw.WriteLine(setting[5]);
                sw.WriteLine(setting[6]);
                // Only CRLF pairs are converted, so the file keeps nine lines only when the text
                // has no other kind of line break.
                sw.WriteLine(setting[7].Replace("\r\n", "<br>"));
                sw.WriteLine(setting[8]);
            }
        }

        /// <summary>
        /// プロパティーの取得
        /// </summary>
        /// <returns></returns>
        public string[] getProperty()
        {
            // Defaults returned when the file is missing; entries 2, 5, 6 and 8 also keep their
            // defaults when their line is absent or is not a boolean.
            string[] data =
            {
                /*[0]*/ ""    ,
                /*[1]*/ ""    ,
                /*[2]*/ "true",
                /*[3]*/ ".区切り",
                /*[4]*/ ""    ,
                /*[5]*/ "true",
                /*[6]*/ "true",
                /*[7]*/ ""    ,
                /*[8]*/ "true"
            };

            if (File.Exists(PROPERTY_FILE_NAME))
            {
                using (var sr = new StreamReader(PROPERTY_FILE_NAME))
                {
                    string buff;
                    bool b;

                    // 10行
                    buff = sr.ReadLine();
                    // Text entries are taken as read, so a short file leaves them null rather than
                    // at their defaults; a file with one line, for example, sets data[1], data[3]
                    // and data[4] to null.
                    data[0] = buff;

                    // 履歴番号
                    buff = sr.ReadLine();
                    data[1] = buff;

                    // 重複チェック
                    buff = sr.ReadLine();
                    // bool.TryParse ignores case, so "False" is accepted and stored exactly as
                    // written, not normalised.
                    if (bool.TryParse(buff, out b)) { data[2] = buff; }

                    // 区切り文字
                    buff = sr.ReadLine();
                    data[3] = buff;

                    // プレフィックス
                    buff = sr.ReadLine();
                    data[4] = buff;

                    // 次の行へ
                    buff = sr.ReadLine();
                    if (bool.TryParse(buff, out b)) { data[5] = buff; }

                    // 開始済み
                    buff = sr.ReadLine();
                    if (bool.TryParse(buff, out b)) { data[6] = buff; }

                    // 入力値
                    buff = sr.ReadLine();
                    // When this line is missing, entry 7 stays empty and entry 8 is not read, so
                    // it keeps its default "true".
                    if (buff != null)
                    {
                        data[7] = buff.Replace("<br>", "\r\n");

                        // 入力時Enterから改行
                        buff = sr.ReadLine();
                        if (bool.TryParse(buff, out b)) { data[8] = buff; }
                    }
                }
            }

            return data;
        }

    }
}
