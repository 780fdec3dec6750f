namespace CyveZo.wfLibrary
{
    /// <summary>
    /// INI文件: [节] 与 键=值 的行, 用wfStringList装载和保存.
    /// </summary>
    public class wfIniFile : wfStringList
    {
        /// <summary>
        /// 读取键值, 没有该键时返回默认值.
        /// </summary>
        public string ReadValue(string p_strSection, string p_strKey, string p_strDefault)
        {
            // Returns the index of the key's line in the list, or -1 when the section or key is
            // absent.
            int intIndex = this.FindKey(p_strSection, p_strKey);
            if (intIndex < 0)
            {
                return p_strDefault;
            }
            // Text after the first '=' is returned untrimmed, so "k=a=b" reads as "a=b".
            return this[intIndex].Substring(this[intIndex].IndexOf('=') + 1);
        }

        /// <summary>
        /// 写入键值, 没有该节或键时添加.
        /// </summary>
        public void WriteValue(string p_strSection, string p_strKey, string p_strValue)
        {
            string strLine = p_strKey + "=" + p_strValue;
            int intIndex = this.FindKey(p_strSection, p_strKey);
            if (intIndex >= 0)
            {
                // The whole line is rewritten as key=value, so any indentation it had is dropped.
                this[intIndex] = strLine;
                return;
            }
            int intSection = this.IndexOf("[" + p_strSection + "]");
            if (intSection < 0)
            {
                this.Add("[" + p_strSection + "]");
                this.Add(strLine);
            }
            else
            {
                // New keys go after the last line of their section.
                int intEnd = intSection + 1;
                // The section ends at the next header line or at the end of the list.
                while (intEnd < this.Count && !this[intEnd].Trim().StartsWith("["))
                {
                    intEnd++;
                }
                this.Insert(intEnd, strLine);
            }
        }

        //查找节中的键所在的行
        private int FindKey(string p_strSection, string p_strKey)
        {
            bool blnInSection = false;
            for (int i = 0; i < this.Count; i++)
            {
                string strLine = this[i].Trim();
                if (strLine.StartsWith("["))
                {
                    // Each header switches the state, and lines before the first header belong to
                    // no section.
                    blnInSection = (strLine == "[" + p_strSection + "]");
                }
                else if (blnInSection && strLine.StartsWith(p_strKey + "="))
                {
                    // Matching is a case-sensitive prefix test on "key=", and the first match
                    // wins.
                    return i;
                }
            }
            return -1;
        }
    }
}
