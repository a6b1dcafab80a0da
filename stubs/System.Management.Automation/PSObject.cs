// Stand-in for PowerShell's System.Management.Automation (not available under Mono): only the members that
// LordeTro.Shared.Domain calls. A PSObject wraps an object and shows its public properties as members.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Security;

namespace System.Management.Automation
{
    public class PSObject
    {
        public PSObject(object obj)
        {
            BaseObject = obj;
            Members = new PSMemberInfoCollection();
            TypeNames = new Collection<string>();
            if (obj == null)
            {
                return;
            }

            for (Type type = obj.GetType(); type != null; type = type.BaseType)
            {
                TypeNames.Add(type.FullName);
            }

            foreach (var property in obj.GetType().GetProperties())
            {
                if (property.GetIndexParameters().Length == 0)
                {
                    Members.Add(new PSProperty(property.Name, property.GetValue(obj, null)));
                }
            }
        }

        public object BaseObject { get; }

        public PSMemberInfoCollection Members { get; }

        public Collection<string> TypeNames { get; }

        public override string ToString()
        {
            return BaseObject == null ? string.Empty : BaseObject.ToString();
        }
    }

    public abstract class PSMemberInfo
    {
        public string Name { get; protected set; }

        public object Value { get; set; }
    }

    public class PSProperty : PSMemberInfo
    {
        public PSProperty(string name, object value)
        {
            Name = name;
            Value = value;
        }
    }

    public class PSNoteProperty : PSMemberInfo
    {
        public PSNoteProperty(string name, object value)
        {
            Name = name;
            Value = value;
        }
    }

    public class PSMemberInfoCollection : IEnumerable<PSMemberInfo>
    {
        private readonly List<PSMemberInfo> members = new List<PSMemberInfo>();

        public PSMemberInfo this[string name]
        {
            get { return members.Find(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public void Add(PSMemberInfo member)
        {
            members.Add(member);
        }

        public IEnumerator<PSMemberInfo> GetEnumerator()
        {
            return members.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public sealed class PSCredential
    {
        public PSCredential(string userName, SecureString password)
        {
            UserName = userName;
            Password = password;
        }

        public string UserName { get; }

        public SecureString Password { get; }
    }

    public sealed class PSSnapInInfo
    {
        public string Name { get; internal set; }
    }

    public class RuntimeException : SystemException
    {
        public RuntimeException(string message) : base(message)
        {
        }
    }

    public class CommandNotFoundException : RuntimeException
    {
        public CommandNotFoundException(string commandName)
            : base("The term '" + commandName + "' is not recognized as the name of a cmdlet, function, script file, or operable program.")
        {
            CommandName = commandName;
        }

        public string CommandName { get; }
    }

    public class MethodInvocationException : RuntimeException
    {
        public MethodInvocationException(string message) : base(message)
        {
        }
    }

    public class ParameterBindingException : RuntimeException
    {
        public ParameterBindingException(string message) : base(message)
        {
        }
    }

    public class PSSnapInException : RuntimeException
    {
        public PSSnapInException(string message) : base(message)
        {
        }
    }
}
