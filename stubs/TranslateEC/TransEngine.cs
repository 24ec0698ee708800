// Stand-in for the TranslateEC translation engine (Chinese <-> English), which no package
// registry serves and which a real machine translator would outgrow all its callers: a plain
// stand-in that translates word by word through a small glossary and leaves other text as it is.
using System.Collections.Generic;
using System.Text;

namespace TranslateEC
{
    public class TransEngine
    {
        private static readonly string[,] Glossary =
        {
            { "你好", "hello" }, { "谢谢", "thank you" }, { "再见", "goodbye" }, { "请", "please" },
            { "客服", "customer service" }, { "问题", "problem" }, { "订单", "order" }, { "是", "yes" },
            { "不", "no" }, { "稍等", "wait a moment" }, { "我们", "we" }, { "您", "you" },
        };

        public string Cn2En(string text)
        {
            // Longest Chinese words first, so that a word inside another is not taken apart.
            List<KeyValuePair<string, string>> pairs = Pairs(0, 1);
            pairs.Sort((a, b) => b.Key.Length.CompareTo(a.Key.Length));
            StringBuilder result = new StringBuilder(text);
            foreach (KeyValuePair<string, string> pair in pairs)
            {
                result.Replace(pair.Key, " " + pair.Value + " ");
            }
            return string.Join(" ", result.ToString().Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries));
        }

        public string En2Cn(string text)
        {
            List<KeyValuePair<string, string>> pairs = Pairs(1, 0);
            pairs.Sort((a, b) => b.Key.Length.CompareTo(a.Key.Length));
            string lower = " " + text.ToLowerInvariant() + " ";
            foreach (KeyValuePair<string, string> pair in pairs)
            {
                lower = lower.Replace(" " + pair.Key + " ", " " + pair.Value + " ");
            }
            return lower.Trim();
        }

        private static List<KeyValuePair<string, string>> Pairs(int from, int to)
        {
            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < Glossary.GetLength(0); i++)
            {
                pairs.Add(new KeyValuePair<string, string>(Glossary[i, from], Glossary[i, to]));
            }
            return pairs;
        }
    }
}
