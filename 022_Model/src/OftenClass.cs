/*
 * Represents a category of frequently used items as an XMPP element that holds OftenPhrase or
 * OftenNetWorkStation children, chosen by its oftentype tag. The type tag gates each list
 * operation: OftenObjectList picks the child type from it, and adds and removes act only when the
 * type passed in matches it.
 */
using System;
using System.Collections.Generic;
using agsXMPP.Xml.Dom;

namespace Model
{
    public class OftenClass : Element
    {
        /// <summary>
        /// Sets only the tag name and namespace, so Id, Caption and the type tag stay unset.
        /// </summary>
        public OftenClass()
        {
            this.TagName = "OftenClass";
            this.Namespace = "Faq:OftenClass";
        }

        /// <summary>
        /// Does not chain to the default constructor, so it sets the tag name and namespace itself;
        /// each category built here gets a new GUID id.
        /// </summary>
        public OftenClass(string caption,string paterClass,OftenType oftenType)
        {
            this.TagName = "OftenClass";
            this.Namespace = "Faq:OftenClass";
            this.SetTag("caption",caption);
            // A root category has no paterClass tag, so PaterClass reads null.
            if (paterClass != null)
                this.SetTag("paterClass",paterClass);
            this.SetTag("oftentype",oftenType.ToString());
            this.SetTag("id",System.Guid.NewGuid().ToString());
        }

        public String Id
        {
            get { return this.GetTag("id"); }
        }

        public OftenType Often_Type
        {
            get 
            {
                Object obj = this.GetTagEnum("oftentype", typeof(OftenType));
                if (obj != null)
                {
                    return (OftenType)obj;
                }
                // A missing or unreadable type tag reads as OftenType.Unkown.
                return OftenType.Unkown;
            }
        }

        public String Caption
        {
            get { return this.GetTag("caption"); }
            set { this.SetTag("caption", value); }
        }

        public String PaterClass
        {
            get { return this.GetTag("paterClass"); }
        }

        public System.Collections.ArrayList OftenObjectList
        {
            get
            {
                // A new ArrayList is built on every read, so adding to it does not add children;
                // use AddOftenObject instead.
                System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
                if (this.Often_Type == OftenType.Phrase)
                {
                    List<OftenPhrase> oftenPhraseList = this.SelectElements<OftenPhrase>();
                    if ( oftenPhraseList != null)
                    {
                        foreach (OftenPhrase phrase in oftenPhraseList)
                        {
                            arrayList.Add(phrase);
                        }
                    }
                }
                else if (this.Often_Type == OftenType.NetWorkStation)
                {
                    List<OftenNetWorkStation> oftenNetWorkStationList = this.SelectElements<OftenNetWorkStation>();
                    if ( oftenNetWorkStationList != null)
                    {
                        foreach (OftenNetWorkStation netWorkStation in oftenNetWorkStationList)
                        {
                            arrayList.Add(netWorkStation);
                        }
                    }
                }
                // Any type other than Phrase or NetWorkStation gives an empty list.
                return arrayList;
            }
        }

        public void AddOftenObject<T>(T t, OftenType oftenType) where T : Element
        {
            // A null item or a type mismatch is ignored without error.
            if (t != null && this.Often_Type == oftenType)
            {
                this.AddChild(t);
            }
        }

        public void RemoveOftenObject<T>(T t, OftenType oftenType) where T : Element
        {
            if (this.Often_Type == oftenType)
            {
                if (t != null)
                {
                    // Rebuilds the children: take every T child, drop the first one equal to t,
                    // remove all T children, then add the rest back. Remaining T children thus
                    // move after any other children, and if t is absent all T children are still
                    // removed and re-added.
                    List<T> objList = this.SelectElements<T>();
                    objList.Remove(t);
                    this.RemoveTags(typeof(T));
                    foreach (T obj in objList)
                    {
                        this.AddChild(obj);
                    }
                }
            }
        }
    }
}
