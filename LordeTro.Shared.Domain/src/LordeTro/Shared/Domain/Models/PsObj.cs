/*
 * Turns a PowerShell PSObject into a serializable data-contract object. Its string form goes to
 * Value, and each adapted or note property becomes a string keyed by its lowercased name. Its type
 * names are copied as well. Every member read and write goes through the indexer, so lookups are
 * case-insensitive, and ToString prefers the member named by ADSPATH_PROPERTY_NAME.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Runtime.Serialization;
using System.Security.AccessControl;

using LordeTro.Shared.Domain.Models;
using LordeTro.Shared.Domain.PowerShell;

namespace LordeTro.Shared.Domain.Models
{
    [DataContract()]
    public sealed class PsObj
    {
        /// <summary>
        /// These private fields carry DataMember, so the serialized state is these two collections
        /// plus Value.
        /// </summary>
        [DataMember]
        private System.Collections.Generic.IDictionary<string, string> _members;
        
        [DataMember]
        private System.Collections.Generic.List<string> _typeNames;

        public PsObj()
        {
            _members = new Dictionary<string, string>();
            _typeNames = new List<string>();
        }

		public PsObj(System.Management.Automation.PSObject psObject) : this()
		{
			this.Value = psObject.ToString();
			foreach (System.Management.Automation.PSMemberInfo info in psObject.Members)
			{
				// Only PSProperty and PSNoteProperty members are kept; methods and script, alias
				// or code properties are skipped.
				if (!(info is System.Management.Automation.PSProperty))
				{
					if (!(info is System.Management.Automation.PSNoteProperty))
					{
						continue;
					}
				}
				// This member is never copied here, so ToString finds it only if it is set later
				// through the indexer.
				if (!string.Equals(info.Name, LordeTro.Shared.Domain.PowerShell.PowerShellPropertyNames.ADSPATH_PROPERTY_NAME))
				{
					if (info.Value == null)
					{
						this[info.Name] = null;
					}
					else if (info.Value is System.Management.Automation.PSObject)
					{
						// A wrapped ArrayList is joined with commas: a and b give "a,b," and
						// TrimEnd turns that into "a,b". An empty list gives "", and TrimEnd also
						// drops the commas left by trailing empty items.
						System.Collections.ArrayList arrayList = ((System.Management.Automation.PSObject) (info.Value)).BaseObject as System.Collections.ArrayList;
						if (arrayList != null)
						{
							string joined = string.Empty;
							foreach (object item in arrayList)
							{
								joined = string.Concat(joined, item, ",");
							}
							joined = joined.TrimEnd(',');
							this[info.Name] = joined;
						}
						else
						{
							this[info.Name] = (info.Value).ToString();
						}
					}
					else if (info.Value is byte[])
					{
						// This check comes before the general array case, which would otherwise
						// join the bytes as numbers; {1,2,3} becomes "AQID".
						System.Array array = (info.Value) as System.Array;
						byte[] bytes = new byte[array.Length];
						int index = 0;
						foreach (byte byteValue in array)
						{
                            bytes[index] = byteValue;
							index++;
						}
						this[info.Name] = Convert.ToBase64String(bytes);
					}
					else if (info.Value is System.Array)
					{
						// Each element's string form is joined, so int[] {1, 2} becomes "1,2".
						this[info.Name] = string.Join(",", ((System.Array) (info.Value)).Cast<object>());
					}
					else
					{
						this[info.Name] = (info.Value).ToString();
					}
				}
			}
			this._typeNames.AddRange(psObject.TypeNames);
		}

        [DataMember]
        public string Value
        {
            get;
            set;
        }

        public string this[string index]
        {
            get
            {
                // Null or empty names read as null, and a missing name also reads as null, the
                // same as a stored null.
                if (string.IsNullOrEmpty(index))
                {
                    return null;
                }
                string key = index.ToLowerInvariant();
                if (!this._members.ContainsKey(key))
                {
                    return null;
                }
                return this._members[key];
            }
            set
            {
                // Null or empty names are ignored; "Name" and "NAME" share the key "name", so the
                // later write wins.
                if (string.IsNullOrEmpty(index))
                {
                    return;
                }
                string key = index.ToLowerInvariant();
                if (this._members.ContainsKey(key))
                {
                    this._members[key] = value;
                    return;
                }
                this._members.Add(key, value);
            }
        }

        public IEnumerable<string> MemberNames
        {
            get
            {
                // Names come back lowercased, not as PowerShell reported them.
                return this._members.Keys;
            }
        }

        public IEnumerable<string> TypeNames
        {
            get { return this._typeNames; }
        }

        public override string ToString()
        {
            string key = PowerShellPropertyNames.ADSPATH_PROPERTY_NAME.ToLowerInvariant();
			if (this._members.ContainsKey(key))
			{
				return this._members[key];
			}
			else
			{
				return base.ToString();
			}
        }
    }
}
