/*
 * Pairs a hidden key of any type with a display string, so a list control can show text while the
 * code gets the key back from the chosen item.
 */
using System;

namespace Model
{
    public class BindingItem<T>
    {
        /// <summary>
        /// 构造一个对象
        /// </summary>
        /// <param name="key"></param>
        /// <param name="displayValue"></param>
        public BindingItem(T key, String displayValue)
        {
            this._key = key;
            this._value = displayValue;
        }

        private T _key = default(T);
        /// <summary>
        /// 隐藏的值
        /// </summary>
        public T Key
        {
            get { return _key; }
            set { _key = value; }
        }

        private String _value = null;
        /// <summary>
        /// 显示的值
        /// </summary>
        public String Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// 在绑定列表中显示的值
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // List controls call ToString for the visible text, so the shown text is Value; an
            // item with a null Value gives a null string.
            return Value;
        }
    }
}
