// Plain stand-in for the MMC 3.0 host (Microsoft.ManagementConsole): the snap-in base class that mmc.exe loads.
using System.Collections.Generic;
using System.Drawing;

namespace Microsoft.ManagementConsole
{
    public abstract class SnapIn
    {
        private ScopeNode _rootNode;
        private readonly Advanced.Console _console = new Advanced.Console();
        private readonly SnapInImageList _smallImages = new SnapInImageList();

        public Advanced.Console Console { get { return _console; } }

        public SnapInImageList SmallImages { get { return _smallImages; } }

        public ScopeNode RootNode
        {
            get { return _rootNode; }
            set
            {
                _rootNode = value;
                if (value != null) value.OwnerSnapIn = this;
            }
        }

        protected internal virtual void OnInitialize() { }

        protected internal virtual bool OnShowInitializationWizard() { return true; }
    }

    public sealed class SnapInImageList
    {
        private readonly List<Image> _images = new List<Image>();

        public Color TransparentColor { get; set; }

        public int Count { get { return _images.Count; } }

        public Image this[int index] { get { return _images[index]; } }

        public void Add(Image image) { _images.Add(image); }
    }
}
