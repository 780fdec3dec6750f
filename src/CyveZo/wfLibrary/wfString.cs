using System;
using System.Collections.Generic;

namespace CyveZo.wfLibrary
{
    /// <summary>
    /// 字符串辅助方法.
    /// </summary>
    public class wfString
    {
        // One generator for every instance, so two calls in the same tick still differ.
        private static readonly Random m_rndRandom = new Random();
        private const string m_strChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

        /// <summary>
        /// 生成指定长度的随机字符串(字母和数字).
        /// </summary>
        /// <param name="p_intLength">字符串长度.</param>
        public string GetRandomString(int p_intLength)
        {
            char[] chrResult = new char[p_intLength];
            lock (m_rndRandom)
            {
                for (int i = 0; i < p_intLength; i++)
                {
                    chrResult[i] = m_strChars[m_rndRandom.Next(m_strChars.Length)];
                }
            }
            return new string(chrResult);
        }

        /// <summary>
        /// 按分隔符拆分字符串, 把非空的部分加到列表.
        /// </summary>
        /// <param name="p_strText">要拆分的字符串.</param>
        /// <param name="p_strSeparator">分隔符.</param>
        /// <param name="p_lstList">结果列表.</param>
        public void SplitString(string p_strText, string p_strSeparator, ref List<string> p_lstList)
        {
            // A separator left at either edge gives an empty piece, which is no entry.
            p_lstList.AddRange(p_strText.Split(new string[] { p_strSeparator }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
