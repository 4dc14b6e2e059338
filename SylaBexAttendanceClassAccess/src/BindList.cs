/*
 * Holds rows of key/value items for data binding and publishes a column list as the rows'
 * properties. Columns is filled from the first item's keys when a list is built or its first row
 * is added. It grows through AddColumn and AddColumns, which give every existing row an empty
 * string for the new column. Through ITypedList each column becomes a
 * BindColumnPropertyDescriptor, so a bound grid reads and writes the item's value under that
 * column name as a string.
 */
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using Newtonsoft.Json;

namespace SylaBex.AttendanceClassAccess
{
    /// <summary>
    /// 绑定对象列表
    /// </summary>
    public class BindList : BindingList<BindItem>, ITypedList
    {
        public BindList()
        {
            this.Columns = new List<string>();
        }
        public BindList(string jsonStr)
        {
            this.Columns = new List<string>();
            // The JSON is read into a separate BindList, and its rows are copied through the
            // hiding Add, which takes the first row's keys as columns; CheckColumns then adds any
            // of that row's keys still missing.
            BindList bindList = JsonConvert.DeserializeObject<BindList>(jsonStr);
            foreach (BindItem bindItem in bindList)
            {
                this.Add(bindItem);
            }
            CheckColumns();
        }
        public BindList(BindingList<BindItem> list)
        {
            this.Columns = new List<string>();
            if (list != null)
            {
                // Columns come from the first row's keys only, and rows go through base.Add,
                // skipping the column capture in the hiding Add; a null list gives an empty list
                // with no columns.
                bool flag = false;
                foreach (BindItem bindItem in list)
                {
                    if (!flag)
                    {
                        foreach (var item in bindItem.Keys) { Columns.Add(item.ToString()); }
                        flag = true;
                    }
                    base.Add(bindItem);
                }
            }
        }

        public void Delete(BindItem bindItem)
        {
            // The row is marked as deleted, not removed, so it stays in the list and in bound
            // views; items not in the list are ignored.
            if (this.Contains(bindItem))
            {
                bindItem.Status = StatusType.Delete;
            }
        }

       public bool Exist(string key, object value)
        {
            return this.Any(i =>
            {
                if (i.Contains(key))
                {
                    // Values match by their string form, so a stored 5 and a requested "5" are
                    // equal; a row without the key never matches.
                    if ((i[key] != null && i[key].ToString() == value.ToString()) || i[key] == value)
                    {
                        return true;
                    }
                }
                return false;
            });
        }

        /// <summary>
        /// 克隆一个BindList
        /// </summary>
        /// <returns></returns>
        public BindList Clone()
        {
            var retBindList = new BindList();
            BindItem bi;
            foreach (var bindItem in this)
            {
                // Each row is rebuilt entry by entry into a new item, so adding or removing keys
                // on a clone leaves the source rows unchanged.
                bi = new BindItem();
                foreach (DictionaryEntry item in bindItem)
                {
                    bi.Add(item.Key, item.Value);
                }
                retBindList.Add(bi);
            }
            retBindList.CheckColumns();
            return retBindList;
        }
       public string ToJsonString()
       {

           return JsonConvert.SerializeObject(this);
       }

        /// <summary>
        /// 获取列名
        /// </summary>
        public List<string> Columns
        {
            get;
            private set;
        }
        /// <summary>
        /// 添加列
        /// </summary>
        /// <param name="columns"></param>
        public void AddColumns(params String[] columns)
        {
            if(columns == null) throw new ArgumentNullException("columns");
            for (var i = 0; i < columns.Length; i++)
            {
                // Names already present are skipped; each new column is set to "" on every
                // existing row, so rows keep an entry for every column.
                if (!this.Columns.Contains(columns[i]))
                {
                    this.Columns.Add(columns[i]);
                    if (base.Count > 0)
                    {
                        foreach (var item in this)
                        {
                            item.Add(columns[i], "");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Single-name form of AddColumns, with the same duplicate check and backfill but no null
        /// check.
        /// </summary>
        public void AddColumn(string column)
        {
            if (!Columns.Contains(column))
            {
                Columns.Add(column);
                if (base.Count > 0)
                {
                    foreach (var item in this)
                    {
                        item.Add(column, "");
                    }
                }
            }
        }

        /// <summary>
        /// Hides BindingList.Add, so this column capture runs only when called through a BindList
        /// reference; calls through the base type or IList go straight to base.Add.
        /// </summary>
        public new void Add(BindItem bindItem)
        {
            if (Columns == null || (Columns.Count <= 0 && bindItem != null))
            {
                Columns = new List<string>();
                foreach (string item in bindItem.Keys)
                {
                    Columns.Add(item);
                }
            }
            base.Add(bindItem);
        }
        public void CheckColumns()
        {
            // Merges the first row's keys into Columns without removing any; later rows are not
            // inspected, and an empty list or a null first row leaves Columns unchanged.
            if (base.Items.Count <= 0) return;
            var b = base.Items[0];
            if (b == null) return;
            if (Columns == null || (Columns.Count <= 0 && b != null))
            {
                Columns = new List<string>();                
            }
            foreach (string item in b.Keys)
            {
                if (!Columns.Contains(item))
                {
                    Columns.Add(item);
                }
            }
        }

        public BindItem Add(params String[] args)
        {
            if(args == null) throw new ArgumentNullException("args");
            // Values map to Columns by position: with columns id and name, Add("7", "x") builds an
            // item with id "7" and name "x"; any other count throws.
            if(args.Length != Columns.Count) throw new ArgumentException("args");
            var bindItem = new BindItem();
            for (var i = 0; i < args.Length; i++)
            {
                bindItem[Columns[i]] = args[i];
            }
            this.Add(bindItem);
            return bindItem;
        }
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {

            // The descriptors are rebuilt from Columns on every call, in column order, and
            // returned as a read-only collection; nested list accessors are not supported.
            if (listAccessors == null || listAccessors.Length == 0)
            {
                PropertyDescriptor[] properties = new PropertyDescriptor[Columns.Count];

                for (int i = 0; i < properties.Length; i++)
                {
                    properties[i] = new BindColumnPropertyDescriptor(Columns[i]);
                }

                return new PropertyDescriptorCollection(properties, true);
            }
            else
            {
                // Indicate that the list does not have any related lists.
                throw new NotImplementedException("Relations not implemented");
            }

        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            return "Foo";
        }
    }

    /// <summary>
    /// 在BindList里实现＝＝》  PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)用到
    /// </summary>
    public class BindColumnPropertyDescriptor : PropertyDescriptor
    {
        public BindColumnPropertyDescriptor(string name) : base(name, null) { }

        public override object GetValue(object component)
        {
            return ((BindItem)component)[this.Name];
        }

        /// <summary>
        /// Values must be strings or null; any other type fails the cast with InvalidCastException.
        /// </summary>
        public override void SetValue(object component, object value)
        {
            ((BindItem)component)[this.Name] = (string)value;

        }
        public override void ResetValue(object component)
        {
            ((BindItem)component)[this.Name] = null;
        }

        public override bool CanResetValue(object component)
        {
            return true;
        }

        public override bool ShouldSerializeValue(object component)
        {
            return ((BindItem)component)[this.Name] != null;
        }

        public override Type PropertyType { get { return typeof(string); } }
        public override bool IsReadOnly { get { return false; } }
        public override Type ComponentType { get { return typeof(BindItem); } }
    }
}
