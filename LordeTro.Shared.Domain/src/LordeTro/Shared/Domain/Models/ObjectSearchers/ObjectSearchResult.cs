/*
 * Holds one search hit as a mutable record of an object's class, id, display name and extra
 * display text, plus a category, a mail flag and an attribute list.
 */
using LordeTro.Shared.Domain.Interfaces;
using LordeTro.Shared.Domain.Models;

namespace LordeTro.Shared.Domain.Models.ObjectSearchers
{
	public sealed class ObjectSearchResult : IObjectSearchResult
	{
		/// <summary>
		/// Strings start empty rather than null, and the type starts as Unknown.
		/// </summary>
		public ObjectSearchResult()
		{
			this.id = "";
            this.type = ObjectClasses.Unknown;
			this.displayName = "";
			this.additionalDisplayInfo = "";
		}

        /// <summary>
        /// The id is stored as passed, null included, while the two display strings default to
        /// empty.
        /// </summary>
        public ObjectSearchResult(ObjectClasses objectType, string id, string displayName = "", string additionalDisplayInfo = "")
        {
            this.type = objectType;
            this.id = id;
            this.displayName = displayName;
            this.additionalDisplayInfo = additionalDisplayInfo;
        }

        private string id;
		public string Id
		{
			get { return this.id; }
            set { this.id = value; }
		}

        private string displayName;
		public string DisplayName
		{
			get { return this.displayName; }
            set { this.displayName = value; }
		}

        private ObjectClasses type;
		public ObjectClasses Type
		{
			get { return this.type; }
            set { this.type = value; }
		}

        private string additionalDisplayInfo;
        public string AdditionalDisplayInfo
        {
            get { return this.additionalDisplayInfo; }
            set { this.additionalDisplayInfo = value; }
		}

        /// <summary>
        /// Neither constructor sets these, so Category starts null and MailEnabled starts false.
        /// </summary>
        public string Category { get; set; }

        public bool MailEnabled { get; set; }

        /// <summary>
        /// The list is created once and has no setter, so callers fill this same list in place.
        /// </summary>
        private readonly System.Collections.Generic.List<string> attributes = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<string> Attributes
        {
            get { return this.attributes; }
        }
	}
}
