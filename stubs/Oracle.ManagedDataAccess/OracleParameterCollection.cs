// Stand-in for ODP.NET (Oracle.ManagedDataAccess) over PostgreSQL: the parameters of a command,
// a plain list of OracleParameter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleParameterCollection : IDataParameterCollection
    {
        private readonly List<OracleParameter> items = new List<OracleParameter>();

        public OracleParameter this[int index]
        {
            get => items[index];
            set => items[index] = value ?? throw new ArgumentNullException(nameof(value));
        }

        public OracleParameter this[string parameterName]
        {
            get
            {
                int i = IndexOf(parameterName);
                if (i < 0) throw new IndexOutOfRangeException("No parameter named '" + parameterName + "'.");
                return items[i];
            }
            set
            {
                int i = IndexOf(parameterName);
                if (i < 0) throw new IndexOutOfRangeException("No parameter named '" + parameterName + "'.");
                items[i] = value ?? throw new ArgumentNullException(nameof(value));
            }
        }

        object IList.this[int index]
        {
            get => items[index];
            set => items[index] = Cast(value);
        }

        object IDataParameterCollection.this[string parameterName]
        {
            get => this[parameterName];
            set => this[parameterName] = Cast(value);
        }

        public int Count => items.Count;

        public bool IsReadOnly => false;

        public bool IsFixedSize => false;

        public bool IsSynchronized => false;

        public object SyncRoot => ((ICollection)items).SyncRoot;

        public int Add(object value)
        {
            items.Add(Cast(value));
            return items.Count - 1;
        }

        public void Clear() => items.Clear();

        public bool Contains(object value) => value is OracleParameter p && items.Contains(p);

        public bool Contains(string parameterName) => IndexOf(parameterName) >= 0;

        public int IndexOf(object value) => value is OracleParameter p ? items.IndexOf(p) : -1;

        public int IndexOf(string parameterName)
        {
            for (int i = 0; i < items.Count; i++)
                if (string.Equals(items[i].ParameterName, parameterName, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        public void Insert(int index, object value) => items.Insert(index, Cast(value));

        public void Remove(object value)
        {
            if (value is OracleParameter p) items.Remove(p);
        }

        public void RemoveAt(int index) => items.RemoveAt(index);

        public void RemoveAt(string parameterName)
        {
            int i = IndexOf(parameterName);
            if (i < 0) throw new IndexOutOfRangeException("No parameter named '" + parameterName + "'.");
            items.RemoveAt(i);
        }

        public void CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);

        public IEnumerator GetEnumerator() => items.GetEnumerator();

        private static OracleParameter Cast(object value)
        {
            if (value is OracleParameter p) return p;
            throw new InvalidCastException("Only OracleParameter objects can be added to an OracleParameterCollection.");
        }
    }
}
