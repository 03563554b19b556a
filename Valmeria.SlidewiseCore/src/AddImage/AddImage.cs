/*
 * Wraps seven kinds of presentation part (handout master, notes master, notes slide, slide, slide
 * layout, slide master, theme) behind one abstract type, so a caller can add an image part and
 * save without knowing which kind it holds. Each subclass keeps the typed part passed to its
 * constructor. It forwards AddImagePart to that part, returns the part as Part, and in Save writes
 * back that part's root element. Equality and hashing go through Part, so adapters over one part
 * object can share a dictionary key.
 */
using DocumentFormat.OpenXml.Packaging;

namespace Valmeria.SlidewiseCore.AddImage
{
    internal abstract class Adapter
    {
        /// <summary>Adds an image part to the OpenXmlPart object and returns the new part. </summary>
        public abstract ImagePart AddImagePart(ImagePartType partType);

        /// <summary>
        /// Equals and GetHashCode both read this, so a null part makes GetHashCode throw.
        /// </summary>
        public abstract OpenXmlPart Part { get; }

        public override bool Equals(object obj)
		{

			// Anything that does not cast to SlideLikeAdapter, null included, compares unequal.
			SlideLikeAdapter c = obj as SlideLikeAdapter;
			// The object casts force a reference comparison, so the result depends on which part
			// instance is held, not on any overloaded equality of the part types.
			return c != null &&
				   (object)Part == (object)c.Part;
		}

		public override int GetHashCode()
		{
			// Two adapters holding the same part object get the same hash, which keeps this
			// consistent with the reference test in Equals.
			return Part.GetHashCode();
		}

		/// <summary>
		/// Changes made to the in-memory root element stay out of the package until this runs.
		/// </summary>
		public abstract void Save();
    }

    internal class HandoutMasterAdapter : Adapter
    {
        private HandoutMasterPart part;
        public HandoutMasterAdapter(HandoutMasterPart part)
        {
            this.part = part;
        }
        
        public override ImagePart AddImagePart(ImagePartType partType)
        {
            // The SDK creates a new, empty image part related to this part; the caller still has
            // to write the image data into it.
            return part.AddImagePart(partType);
        }

        public override OpenXmlPart Part => part;

        public override void Save()
        {
            part.HandoutMaster.Save();
        }
    }

    internal class NotesMasterAdapter : Adapter
    {
        private NotesMasterPart part;
        public NotesMasterAdapter(NotesMasterPart part)
        {
            this.part = part;
        }
        
        public override ImagePart AddImagePart(ImagePartType partType)
        {
            return part.AddImagePart(partType);
        }

        public override OpenXmlPart Part => part;

        public override void Save()
        {
            part.NotesMaster.Save();
        }
    }

    internal class NotesSlideAdapter : Adapter
    {
        private NotesSlidePart part;
        public NotesSlideAdapter(NotesSlidePart part)
        {
            this.part = part;
        }
        
        public override ImagePart AddImagePart(ImagePartType partType)
        {
            return part.AddImagePart(partType);
        }
        public override OpenXmlPart Part => part;

        public override void Save()
        {
            part.NotesSlide.Save();
        }
    }

    internal class SlideAdapter : Adapter
    {
        private SlidePart part;
        public SlideAdapter(SlidePart part)
        {
            this.part = part;
        }
        
        public override ImagePart AddImagePart(ImagePartType partType)
        {
            return part.AddImagePart(partType);
        }

        public override OpenXmlPart Part => part;

        public override void Save()
        {
            part.Slide.Save();
        }
    }

    internal class SlideLayoutAdapter : Adapter
    {
        private SlideLayoutPart part;
        public SlideLayoutAdapter(SlideLayoutPart part)
        {
            this.part = part;
        }
        
        public override ImagePart AddImagePart(ImagePartType partType)
        {
            return part.AddImagePart(partType);
        }

        public override OpenXmlPart Part => part;

        public override void Save()
        {
            part.SlideLayout.Save();
        }
    }

    internal class SlideMasterAdapter : Adapter
    {
        private SlideMasterPart part;
        public SlideMasterAdapter(SlideMasterPart part)
        {
            this.part = part;
        }
        
        public override ImagePart AddImagePart(ImagePartType partType)
        {
            return part.AddImagePart(partType);
        }

        public override OpenXmlPart Part => part;

        public override void Save()
        {
            part.SlideMaster.Save();
        }
    }

    internal class ThemeAdapter : Adapter
    {
        private ThemePart part;
        public ThemeAdapter(ThemePart part)
        {
            this.part = part;
        }
        
        public override ImagePart AddImagePart(ImagePartType partType)
        {
            return part.AddImagePart(partType);
        }

        public override OpenXmlPart Part => part;

        public override void Save()
        {
            // The theme's root element is saved the same way as the slide-type parts.
            part.Theme.Save();
        }
    }
}
