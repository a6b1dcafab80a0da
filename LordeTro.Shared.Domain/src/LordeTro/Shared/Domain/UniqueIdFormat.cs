namespace LordeTro.Shared.Domain
{
	public enum UniqueIdFormat
	{
        /// <summary>Obtains the LDAP Distinguished Name of the user object e.g. CN=foo,CN=Users,DC=example,DC=local</summary>
		DistinguishedName,
        /// <summary>Obtains the login name e.g. foo</summary>
		LoginName,
        /// <summary>Obtains a compound login of the form domain\login e.g. example\foo</summary>
        DomainBackSlashLoginName,
        /// <summary>Obtains the users primary SMTP address e.g. foo@example.com</summary>
		SmtpAddress,
        /// <summary>Obtains the users objectGUID converted into a system.guid string</summary>
		ObjectGuid,
		UserPrincipalName
	}
}
