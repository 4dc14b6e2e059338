/*
 * Collects the changed rows of one named target. An OptTable keeps the name rn, one operation
 * string op, a comma-separated column list col and an OptRowList of OptRow entries. Each BindItem
 * passed in, alone or from a BindList, becomes an OptRow only when its Status is not Normal. That
 * OptRow records the status as text in OT and the item in RD. Callers build a table with a
 * constructor, then may add more items or columns.
 */
using System.Collections.Generic;

namespace SylaBex.AttendanceClassAccess
{
    public class OptTable
    {
        public OptTable(string rn, string op, BindItem bindItem)
        {
            this.rn = rn;
            // bindItem is read without a null check, so it must not be null here. A Normal item
            // leaves rds as the empty list from the field initializer.
            if (bindItem.Status != StatusType.Normal)
            {
                this.AddBindItem(op, bindItem);
            }
        }
    
        public OptTable(string rn, string op, BindList bindList)
        {
            this.rn = rn;
            this.AddBindList(op, bindList);
        }
    
        public void AddBindList(string op, BindList bindList)
        {
            if(bindList != null)
            { 
                foreach (BindItem bindItem in bindList)
                {
                    if (bindItem.Status != StatusType.Normal)
                    {
                        this.AddBindItem(op, bindItem);
                    }
                }
            }
        }
    
        public void AddBindItem(string op, BindItem bindItem)
        {
            // rds starts as an empty list, so this branch only runs after RDS was set to null.
            if (this.rds == null)
            {
                this.rds = new OptRowList();
            }
            // Every call overwrites op, so if items are added with different op values the table
            // keeps only the last one.
            this.op = op;
            OptRow row = new OptRow(bindItem);
            this.rds.Add(row);
        }
    
        public void AddCol(string col)
        {
            // Keeps col free of repeated names, and wrapping both sides in commas makes the test
            // match whole names. With col "ab,c", adding "b" finds no ",b," and gives "ab,c,b",
            // while adding "c" is skipped.
            if (string.IsNullOrEmpty(this.col))
            {
                this.col = col;
            }
            else if (!("," + this.col + ",").Contains("," + col + ","))
            {
                this.col = string.Format("{0},{1}",this.col, col);
            }
        }
    
        private string rn;
    
        public OptTable(string rn)
        {
            this.rn = rn;
        }
    
        public string RN
        {
            set { this.rn = value; }
            get { return this.rn; }
        }
    
        private string op;
    
        public string OP
        {
            set { this.op = value; }
            get { return this.op; }
        }
    
        private string col;
    
        public string COL
        {
            set { this.col = value; }
            get { return this.col; }
        }
    
        private OptRowList rds = new OptRowList();
    
        public OptRowList RDS
        {
            set { this.rds = value; }
            get { return this.rds; }
        }
    }

    public class OptRowList : List<OptRow>
    {
        public OptRowList()
        { }

    }

    public class OptRow
    {
        private string ot;
        private System.Collections.Specialized.HybridDictionary rd;
        

        public OptRow(BindItem bindItem)
        {
            // A null or Normal item returns early and leaves OT and RD null.
            if (bindItem == null || bindItem.Status == StatusType.Normal)
            {
                return;
            }
            this.rd = bindItem;
            this.ot = bindItem.Status.ToString();
        }

        public string OT
        {
            set { this.ot = value; }
            get { return this.ot; }
        }

        public System.Collections.Specialized.HybridDictionary RD
        {
            set { this.rd = value; }
            get { return this.rd; }
        }
    }

}
