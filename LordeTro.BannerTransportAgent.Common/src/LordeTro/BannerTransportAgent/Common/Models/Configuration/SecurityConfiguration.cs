/*
 * Holds the list of security groups, serialized as a data contract. The parameterless constructor
 * seeds three default groups, while passing false gives an empty list. By default, Everyone gets
 * every permission except DenySend, Administration and EditRules. An empty group carries DenySend,
 * and a group for the Administrators role holds Administration, EditRules and Send.
 */
using System.Runtime.Serialization;
using System;
using System.Collections.Generic;
using LordeTro.BannerTransportAgent.Common.Models.Security;

namespace LordeTro.BannerTransportAgent.Common.Models.Configuration {
  [DataContract]
  public sealed class SecurityConfiguration { 
    public SecurityConfiguration() 
      : this(true) { 
    }

    public SecurityConfiguration(bool useDefaultValues) { 
      if( useDefaultValues ) { 
        var permissions = new List<Permission>();
        // Enum.GetValues returns every defined Permission value, so any other value defined in
        // Permission goes to the Everyone group unless it is excluded here.
        foreach( Permission permission in Enum.GetValues(typeof(Permission)) ) { 
          if ( permission != Permission.DenySend && permission != Permission.Administration && permission != Permission.EditRules )  {// DenySend is not a real permission, it overrides all other permissions; administration and rule editing are the administrators'
            permissions.Add(permission);
          }
        }
        SecurityGroup all = new SecurityGroup { Name = "!Everyone", Members = new List<SecurityMember> { new SecurityMember(MemberType.General, "Everyone", "Everyone") }, Permissions = permissions };
        SecurityGroup nobody = new SecurityGroup { Name = "!Nobody", Members = new List<SecurityMember>(), Permissions = new List<Permission> { Permission.DenySend } };
        SecurityGroup admin  = new SecurityGroup { Name = "Administrator", Members = new List<SecurityMember> { new SecurityMember(MemberType.Role, "Administrators", "FF0B75AE-1E1E-4054-85DE-1B3F9E42E017") }, Permissions = new List<Permission> { Permission.Administration, Permission.EditRules, Permission.Send } };
        Groups = new List<SecurityGroup> { all, nobody, admin };
      } else {
        Groups = new List<SecurityGroup>();
      }
    }
    /// <summary>
    /// DataContractSerializer does not run constructors when it deserializes, so Groups then holds
    /// only what the serialized data supplies.
    /// </summary>
    [DataMember]
    public List<SecurityGroup> Groups { get; set; }
  }
}
