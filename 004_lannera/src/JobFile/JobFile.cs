/*
 * Holds the input part of a job as objects that are read from and written back to an XML tree.
 * InputSection.DeserializeFromTree walks the Input elements under Job.ParInputs and builds a
 * FileInput or CaptureInput for each. It also builds one prefilter object per recognised Prefilter
 * element, picked by its xsi:type. InputSection.SerializeToTree rebuilds ParInputs from those
 * objects, and a prefilter writes nothing when it is disabled or when Program.BrokenJobfileMode
 * drops its type. Each prefilter subclass normalizes its fields in ConsistencyCheck before saving
 * and, where it has fields, after loading. Once the source has been measured,
 * ToInputResolutionConstraints fits times, durations and the crop rectangle to it, and changes to
 * Enabled, Gain, Muted, Delay and Advance are reported to the shared owning Top.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace JobFile
{
    /// <summary>
    /// Base of every prefilter: it holds the enabled flag and the owning Top, and defines the load,
    /// save and clamp hooks that InputSection calls on each subclass. JobFileOrder is -1 here and
    /// each subclass constructor assigns its own number, which is used only to sort the extra
    /// Prefilters list before saving.
    /// </summary>
    public class Prefilter
    {
        private Top Owner;
        /// <summary>
        /// _Enabled is public, so writing it directly skips the change notification that the
        /// Enabled setter raises.
        /// </summary>
        public bool _Enabled = false;
        public bool Enabled
        {
            get
            {
                return _Enabled;
            }
            set
            {
                // Only a real change is reported, so assigning the value it already holds does not
                // mark the owner as changed.
                bool changed = (value != _Enabled);
                _Enabled = value;
                if (changed)
                {
                    SetAsChanged();
                }
            }
        }
        public int JobFileOrder = -1;

        public Prefilter(Top owner)
        {
            Owner = owner;
        }

        /// <summary>
        /// Forwards to the owning Top; InputSection hands the same owner to every prefilter it
        /// builds, so a change to any filter marks the whole job.
        /// </summary>
        public void SetAsChanged()
        {
            Owner.SetAsChanged();
        }

        /// <summary>
        /// Returns null for a disabled prefilter, and every subclass calls this first and treats
        /// null as "write nothing"; that is how a disabled filter disappears from the saved file.
        /// </summary>
        public virtual XmlNode SerializeToTree(XmlNode prefiltersNode)
        {
            if (Enabled == false)
            {
                // Drop
                return null;
            }
            XmlNode thisNode = prefiltersNode.CreateNode("Prefilter");
            thisNode.SetAttributeBool("", "Enabled", Enabled);
            return thisNode;
        }
        public virtual bool DeserializeFromTree(XmlNode prefilterNode)
        {
            // A Prefilter element without an Enabled attribute counts as enabled, unlike the false
            // default of a newly built object.
            Enabled = prefilterNode.GetAttributeBool("", "Enabled", true);
            return true;
        }
        /// <summary>
        /// Empty hook; subclasses clamp or normalize their own fields here.
        /// </summary>
        public virtual void ConsistencyCheck()
        {
        }
    }

    /// <summary>
    /// Keeps the crop rectangle in two forms: Left/Top/Width/Height as read from the file, and
    /// Left/Top/Right/Bottom margins that are filled in once the real source size is known.
    /// </summary>
    public class InputCroppingPrefilter : Prefilter
    {
        public const int MIN_WIDTH = 32;
        public const int MIN_HEIGHT = 32;

        public int Left = MIN_WIDTH;
        public int Top = MIN_HEIGHT;
        public int Right = MIN_WIDTH;
        public int Bottom = MIN_HEIGHT;
        public int Width = 0;
        public int Height = 0;
        /// <summary>
        /// InputResolutionKnown switches SerializeToTree to derive Width and Height from the
        /// margins. InputResolutionLoadedFromFile marks a rectangle that came from a file and still
        /// has to be fitted to the source.
        /// </summary>
        public bool InputResolutionKnown = false;
        public bool InputResolutionLoadedFromFile = false;
        public int SourceWidth = 0;
        public int SourceHeight = 0;

        public InputCroppingPrefilter(Top owner) : base(owner)
        {
            JobFileOrder = 0;
        }

        /// <summary>
        /// Clamps without knowing the source size: Left and Top become at least 0, and Width and
        /// Height are kept within 32 to 10000. Right and Bottom are not touched.
        /// </summary>
        public override void ConsistencyCheck()
        {
            if (Left < 0)
            {
                Left = 0;
            }
            if (Top < 0)
            {
                Top = 0;
            }
            if (Width < InputCroppingPrefilter.MIN_WIDTH)
            {
                Width = InputCroppingPrefilter.MIN_WIDTH;
            }
            if (Height < InputCroppingPrefilter.MIN_HEIGHT)
            {
                Height = InputCroppingPrefilter.MIN_HEIGHT;
            }
            if (Width > 10000)
            {
                Width = 10000;
            }
            if (Height > 10000)
            {
                Height = 10000;
            }
        }

        /// <summary>
        /// Records the measured source size. Only for a rectangle loaded from a file does it then
        /// fit that rectangle into the frame and convert it to margins.
        /// </summary>
        public void ToInputResolutionConstraints(lannera.EncoderControl.InputProperties props)
        {
            SourceWidth = props.VideoWidth;
            SourceHeight = props.VideoHeight;
            InputResolutionKnown = true;

            if (InputResolutionLoadedFromFile == true)
            {
                // The amount of user intervention required in the GUI is pretty expensive ...
                // If we know the exact input resolution and the file only contains constraint
                // information (i.e. left, top, width, height), then we can soft-fail and still
                // do something useful.

                if (Left < 0 || (Left + InputCroppingPrefilter.MIN_WIDTH) > SourceWidth)
                {
                    Left = 0;
                }
                if (Top < 0 || (Top + InputCroppingPrefilter.MIN_HEIGHT) > SourceHeight)
                {
                    Top = 0;
                }
                // Example with a 640x480 source: Left 620 leaves no room for a 32-pixel crop (652
                // > 640), so Left became 0 above. Left 600 with Width 100 keeps its Left, and
                // Width is cut here to 640 - 600 = 40.
                if ((Left + Width) > SourceWidth)
                {
                    Width = SourceWidth - Left;
                }
                if ((Top + Height) > SourceHeight)
                {
                    Height = SourceHeight - Top;
                }
                if (Width < InputCroppingPrefilter.MIN_WIDTH)
                {
                    // Moves Left to the left by the shortfall, so the 32-pixel window still ends
                    // where the shortened one did; a negative Left is clamped to 0 below.
                    Left -= InputCroppingPrefilter.MIN_WIDTH - Width;
                    Width = InputCroppingPrefilter.MIN_WIDTH;
                }
                if (Height < InputCroppingPrefilter.MIN_HEIGHT)
                {
                    Top -= InputCroppingPrefilter.MIN_HEIGHT - Height;
                    Height = InputCroppingPrefilter.MIN_HEIGHT;
                }
                if (Left < 0)
                {
                    Left = 0;
                }
                if (Top < 0)
                {
                    Top = 0;
                }
                // Margins from the right and bottom edges. In the 640-wide example, Left 600 with
                // Width 40 gives Right 0, and Left 0 with Width 100 gives Right 540.
                Right = SourceWidth - Width - Left;
                Bottom = SourceHeight - Height - Top;
            }
        }

        /// <summary>
        /// Passes the enabled flag and the four margins to EncoderControl; after a load, Right and
        /// Bottom stay 0 until ToInputResolutionConstraints computes them.
        /// </summary>
        public void ApplyCroppingPrefilterChange()
        {
            lannera.EncoderControl.ApplyCroppingPrefilterChange(Enabled, Left, Top, Right, Bottom);
        }

        public override bool DeserializeFromTree(XmlNode prefilterNode)
        {
            if (base.DeserializeFromTree(prefilterNode) == false)
            {
                return false;
            }
            Left = prefilterNode.GetAttributeInt("", "Left", 0);
            Top = prefilterNode.GetAttributeInt("", "Top", 0);
            Width = prefilterNode.GetAttributeInt("", "Width", 0);
            Height = prefilterNode.GetAttributeInt("", "Height", 0);
            // Loading resets the source-size state: the rectangle is marked as coming from a file,
            // and the margins are cleared until the source is measured.
            InputResolutionKnown = false;
            InputResolutionLoadedFromFile = true;
            Right = 0;
            Bottom = 0;
            ConsistencyCheck();
            return true;
        }

        public override XmlNode SerializeToTree(XmlNode parent)
        {
            ConsistencyCheck();

            XmlNode thisNode = base.SerializeToTree(parent);
            if (thisNode == null)
            {
                // Drop
                return null;
            }
            // xsi:type is the value that InputSection.DeserializePrefilters matches,
            // case-insensitively, to choose the class on load.
            thisNode.SetAttributeString("", "xsi:type", "VideoInputCroppingPrefilter");
            // Until the source size is known, the stored Width and Height are written back. After
            // that they are derived from the margins, e.g. 640 - 0 - 540 = 100, so the saved size
            // follows Right and Bottom.
            if (InputResolutionKnown == false)
            {
                thisNode.SetAttributeInt("", "Left", Left);
                thisNode.SetAttributeInt("", "Top", Top);
                thisNode.SetAttributeInt("", "Width", Width);
                thisNode.SetAttributeInt("", "Height", Height);
            }
            else
            {
                thisNode.SetAttributeInt("", "Left", Left);
                thisNode.SetAttributeInt("", "Top", Top);
                thisNode.SetAttributeInt("", "Width", SourceWidth - Left - Right);
                thisNode.SetAttributeInt("", "Height", SourceHeight - Top - Bottom);
            }
            return thisNode;
        }
    }

    /// <summary>
    /// Deinterlace and inverse telecine switches, which only have meaning in manual mode.
    /// </summary>
    public class DeinterlacePrefilter : Prefilter
    {
        public bool _Manual = false;
        public bool Manual
        {
            get
            {
                return _Manual;
            }
            set
            {
                _Manual = value;
            }
        }

        public bool _Deinterlace = false;
        public bool Deinterlace
        {
            get
            {
                return _Deinterlace;
            }
            set
            {
                _Deinterlace = value;
            }
        }

        public bool _InverseTelecine = false;
        public bool InverseTelecine
        {
            get
            {
                return _InverseTelecine;
            }
            set
            {
                _InverseTelecine = value;
            }
        }

        public DeinterlacePrefilter(Top owner) : base(owner)
        {
            JobFileOrder = 1;
        }

        /// <summary>
        /// Outside manual mode both switches are forced off, so automatic mode loads and saves as
        /// Manual=false with no other flags.
        /// </summary>
        public override void ConsistencyCheck()
        {
            if (Manual == false)
            {
                Deinterlace = false;
                InverseTelecine = false;
            }
        }

        public override bool DeserializeFromTree(XmlNode prefilterNode)
        {
            if (base.DeserializeFromTree(prefilterNode) == false)
            {
                return false;
            }
            Manual = prefilterNode.GetAttributeBool("", "Manual", false);
            Deinterlace = prefilterNode.GetAttributeBool("", "Deinterlace", false);
            InverseTelecine = prefilterNode.GetAttributeBool("", "InverseTelecine", false);
            ConsistencyCheck();
            return true;
        }

        public override XmlNode SerializeToTree(XmlNode parent)
        {
            ConsistencyCheck();

            XmlNode thisNode = base.SerializeToTree(parent);
            if (thisNode == null)
            {
                // Drop
                return null;
            }
            thisNode.SetAttributeString("", "xsi:type", "VideoDeinterlacePrefilter");
            thisNode.SetAttributeBool("", "Manual", Manual);
            // The two switches are written only in manual mode, and on load a missing attribute
            // reads as false.
            if (Manual == true)
            {
                thisNode.SetAttributeBool("", "Deinterlace", Deinterlace);
                thisNode.SetAttributeBool("", "InverseTelecine", InverseTelecine);
            }
            return thisNode;
        }
    }

    public class VideoNoiseReductionPrefilter : Prefilter
    {
        public string _Level = "low";
        public string Level
        {
            get
            {
                return _Level;
            }
            set
            {
                _Level = value;
            }
        }

        public VideoNoiseReductionPrefilter(Top owner) : base(owner)
        {
            JobFileOrder = 2;
        }

        /// <summary>
        /// Lower-cases Level and maps any value other than low or high to high; for example
        /// "Medium" becomes "high" and "LOW" becomes "low".
        /// </summary>
        public override void ConsistencyCheck()
        {
            Level = Level.ToLower();
            if (Level != "low" && Level != "high")
            {
                Level = "high";
            }
        }

        public override bool DeserializeFromTree(XmlNode prefilterNode)
        {
            if (base.DeserializeFromTree(prefilterNode) == false)
            {
                return false;
            }
            // A missing Level attribute loads as high, although a newly built object starts at
            // low.
            Level = prefilterNode.GetAttributeString("", "Level", "high");
            ConsistencyCheck();
            return true;
        }

        public override XmlNode SerializeToTree(XmlNode parent)
        {
            ConsistencyCheck();
            // Under BrokenJobfileMode this prefilter is never written, even when enabled, although
            // it is still loaded.
            if (lannera.Program.BrokenJobfileMode == true)
            {
                // Drop as feature is not supported
                return null;
            }

            XmlNode thisNode = base.SerializeToTree(parent);
            if (thisNode == null)
            {
                // Drop
                return null;
            }
            thisNode.SetAttributeString("", "xsi:type", "VideoNoiseReductionPrefilter");
            thisNode.SetAttributeString("", "Level", Level);
            return thisNode;
        }
    }

    public class VideoResizePrefilter : Prefilter
    {
        public int _Width = 0;
        public int Width
        {
            get
            {
                return _Width;
            }
            set
            {
                _Width = value;
            }
        }
        public int _Height = 0;
        public int Height
        {
            get
            {
                return _Height;
            }
            set
            {
                _Height = value;
            }
        }
        public string _Quality = "high";
        public string Quality
        {
            get
            {
                return _Quality;
            }
            set
            {
                _Quality = value;
            }
        }
        public bool _MaintainAspectRatio = false;
        public bool MaintainAspectRatio
        {
            get
            {
                return _MaintainAspectRatio;
            }
            set
            {
                _MaintainAspectRatio = value;
            }
        }

        public VideoResizePrefilter(Top owner) : base(owner)
        {
            JobFileOrder = 3;
            // Runs the clamp once so a freshly built object already holds normalized values.
            ConsistencyCheck();
        }

        /// <summary>
        /// Quality is normalized the same way as the noise level: it is lower-cased, and anything
        /// other than high or fast becomes high. A Width or Height of 0 is left alone, and any
        /// other value is clamped to 32..2048, so -5 becomes 32 and 4000 becomes 2048.
        /// </summary>
        public override void ConsistencyCheck()
        {
            Quality = Quality.ToLower();
            if (Quality != "high" && Quality != "fast")
            {
                Quality = "high";
            }

            if (Width != 0 && Width < 32)
            {
                Width = 32;
            }
            if (Width > 2048)
            {
                Width = 2048;
            }
            if (Height != 0 && Height < 32)
            {
                Height = 32;
            }
            if (Height > 2048)
            {
                Height = 2048;
            }
        }

        public override bool DeserializeFromTree(XmlNode prefilterNode)
        {
            if (base.DeserializeFromTree(prefilterNode) == false)
            {
                return false;
            }
            // Missing size attributes load as 32, not the 0 a new object holds. The default
            // quality "High" is lower-cased by ConsistencyCheck.
            Width = prefilterNode.GetAttributeInt("", "VideoResizeWidth", 32);
            Height = prefilterNode.GetAttributeInt("", "VideoResizeHeight", 32);
            Quality = prefilterNode.GetAttributeString("", "VideoResizeQuality", "High");
            ConsistencyCheck();
            return true;
        }

        public override XmlNode SerializeToTree(XmlNode parent)
        {
            ConsistencyCheck();

            XmlNode thisNode = base.SerializeToTree(parent);
            if (thisNode == null)
            {
                // Drop
                return null;
            }
            thisNode.SetAttributeString("", "xsi:type", "VideoResizePrefilter");
            thisNode.SetAttributeInt("", "VideoResizeWidth", Width);
            thisNode.SetAttributeInt("", "VideoResizeHeight", Height);
            thisNode.SetAttributeString("", "VideoResizeQuality", Quality);
            return thisNode;
        }
    }

    /// <summary>
    /// Carries no settings beyond the enabled flag.
    /// </summary>
    public class BlackLevelPrefilter : Prefilter
    {
        public BlackLevelPrefilter(Top owner) : base(owner)
        {
            JobFileOrder = 4;
        }

        public override void ConsistencyCheck()
        {
        }

        public override bool DeserializeFromTree(XmlNode prefilterNode)
        {
            if (base.DeserializeFromTree(prefilterNode) == false)
            {
                return false;
            }
            // Black level removed from product
            if (lannera.Program.BrokenJobfileMode == true)
            {
                // A loaded black-level filter is disabled under BrokenJobfileMode, and
                // SerializeToTree drops it in that mode in any case.
                Enabled = false;
            }
            return true;
        }

        public override XmlNode SerializeToTree(XmlNode parent)
        {
            ConsistencyCheck();
            if (lannera.Program.BrokenJobfileMode == true)
            {
                // Drop as feature is not supported
                return null;
            }

            XmlNode thisNode = base.SerializeToTree(parent);
            if (thisNode == null)
            {
                // Drop
                return null;
            }
            thisNode.SetAttributeString("", "xsi:type", "VideoBlackLevelPrefilter");
            return thisNode;
        }
    }

    public class AudioGainPrefilter : Prefilter
    {
        public double _Gain = 0d;
        public double Gain
        {
            get
            {
                return _Gain;
            }
            set
            {
                bool changed = (_Gain != value);
                _Gain = value;
                if (changed == true)
                {
                    SetAsChanged();
                }
            }
        }
        public bool _Muted = false;
        public bool Muted
        {
            get
            {
                return _Muted;
            }
            set
            {
                bool changed = (_Muted != value);
                _Muted = value;
                if (changed == true)
                {
                    SetAsChanged();
                }
            }
        }

        public AudioGainPrefilter(Top owner) : base(owner)
        {
            JobFileOrder = 5;
        }

        /// <summary>
        /// Clamps Gain to -12..12; when clamping alters the value, the setter reports it to the
        /// owner.
        /// </summary>
        public override void ConsistencyCheck()
        {
            if (Gain < -12d)
            {
                Gain = -12d;
            }
            if (Gain > 12d)
            {
                Gain = 12d;
            }
        }

        public override bool DeserializeFromTree(XmlNode prefilterNode)
        {
            if (base.DeserializeFromTree(prefilterNode) == false)
            {
                return false;
            }
            // Example: a saved Gain of -60 sets Muted, then ConsistencyCheck clamps Gain to -12,
            // and SerializeToTree writes -60 again because Muted is set. A Gain of exactly -12 is
            // not treated as muted.
            Gain = prefilterNode.GetAttributeFloat("", "Gain", 0);
            Muted = false;
            if (Gain < -12d)
            {
                // Gains below -12dB mean muted audio;
                //  the GUI does not allow entry of values < -12dB
                Muted = true;
            }
            ConsistencyCheck();
            return true;
        }

        public override XmlNode SerializeToTree(XmlNode parent)
        {
            ConsistencyCheck();
            XmlNode thisNode = base.SerializeToTree(parent);
            if (thisNode == null)
            {
                // Drop
                return null;
            }
            thisNode.SetAttributeString("", "xsi:type", "AudioGainPrefilter");
            // Muting is stored as a Gain of -60 rather than as a separate attribute; -60 lies
            // below the -12 threshold that restores Muted on load.
            if (Muted == true)
            {
                thisNode.SetAttributeFloat("", "Gain", -60d);
            }
            else
            {
                thisNode.SetAttributeFloat("", "Gain", Gain);
            }
            return thisNode;
        }
    }

    public class AudioDelayCompPrefilter : Prefilter
    {
        public double _Delay = 0d;
        public double Delay
        {
            get
            {
                return _Delay;
            }
            set
            {
                bool changed = (_Delay != value);
                _Delay = value;
                if (changed == true)
                {
                    SetAsChanged();
                }
            }
        }
        public double _Advance = 0d;
        public double Advance
        {
            get
            {
                return _Advance;
            }
            set
            {
                bool changed = (_Advance != value);
                _Advance = value;
                if (changed == true)
                {
                    SetAsChanged();
                }
            }
        }

        public AudioDelayCompPrefilter(Top owner) : base(owner)
        {
            JobFileOrder = 6;
        }

        /// <summary>
        /// Nets the two values against each other: Delay 3 with Advance 1 becomes Delay 2 and
        /// Advance 0. A Delay of -1 with Advance 0 takes the second branch and becomes Advance 1,
        /// Delay 0. Equal values match neither branch and both stay as they are.
        /// </summary>
        public override void ConsistencyCheck()
        {
            // Canceling fields automatically
            if (Delay > Advance)
            {
                Delay = Delay - Advance;
                Advance = 0d;
            }
            if (Advance > Delay)
            {
                Advance = Advance - Delay;
                Delay = 0d;
            }
        }

        public override bool DeserializeFromTree(XmlNode prefilterNode)
        {
            if (base.DeserializeFromTree(prefilterNode) == false)
            {
                return false;
            }
            // Both values are read as durations. Under BrokenJobfileMode the loaded filter is
            // disabled, and SerializeToTree drops it in that mode in any case.
            Delay = prefilterNode.GetAttributeDuration("", "Delay", 0d);
            Advance = prefilterNode.GetAttributeDuration("", "Advance", 0d);

            // Removed from encoder
            if (lannera.Program.BrokenJobfileMode == true)
            {
                Enabled = false;
            }
            ConsistencyCheck();
            return true;
        }

        public override XmlNode SerializeToTree(XmlNode parent)
        {
            ConsistencyCheck();
            if (lannera.Program.BrokenJobfileMode == true)
            {
                // Drop as feature is not supported
                return null;
            }

            XmlNode thisNode = base.SerializeToTree(parent);
            if (thisNode == null)
            {
                // Drop
                return null;
            }
            thisNode.SetAttributeString("", "xsi:type", "AudioDelayCompPrefilter");
            // Only positive values are written; a missing attribute loads back as 0.
            if (Delay > 0.0)
            {
                thisNode.SetAttributeDuration("", "Delay", Delay);
            }
            if (Advance > 0.0)
            {
                thisNode.SetAttributeDuration("", "Advance", Advance);
            }
            return thisNode;
        }
    }

    /// <summary>
    /// Common part of both input kinds: an enabled flag and an optional Name. After a successful
    /// load, InputSection leaves exactly one of its two inputs enabled.
    /// </summary>
    public class Input
    {
        public bool Enabled = false;
        public string Name = "";

        public Input(bool enabled)
        {
            Enabled = enabled;
        }

        public virtual bool DeserializeFromTree(XmlNode inputNode)
        {
            // Any Input element present in the file counts as an active input, whatever enabled
            // value was passed to the constructor.
            Enabled = true;
            Name = inputNode.GetAttributeString("", "Name", "");
            return true;
        }

        public virtual XmlNode SerializeToTree(XmlNode parInputsNode)
        {
            // A disabled input returns null, which makes InputSection.SerializeToTree skip writing
            // prefilters for it.
            if (Enabled == false)
            {
                // Drop
                return null;
            }
            XmlNode thisNode = parInputsNode.CreateNode("Input");
            if (Name != "")
            {
                thisNode.SetAttributeString("", "Name", Name);
            }
            return thisNode;
        }
    }

    public class FileInput : Input
    {
        public string Filename = "";
        public bool StartTimeEnabled = false;
        public double StartTime = 0d;
        public bool EndTimeEnabled = false;
        public double EndTime = 0d;

        public FileInput(bool enabled) : base (enabled)
        {
        }

        /// <summary>
        /// Checks only that the path exists on disk at the time of the call; an empty Filename
        /// gives false.
        /// </summary>
        public bool HasValidInputFile()
        {
            if (System.IO.File.Exists(Filename))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// props.Duration is divided by 1000 to compare it with StartTime and EndTime, and a
        /// duration of 0 skips the length checks. Example: Duration 90000 gives 90, so an enabled
        /// StartTime of 120 is switched off; EndTime is disabled whenever StartTime is not below
        /// it. Only the enable flags change, and the times themselves are kept.
        /// </summary>
        public void ToInputResolutionConstraints(lannera.EncoderControl.InputProperties props)
        {
            double duration = props.Duration / 1000d;
            if (StartTime >= EndTime)
            {
                EndTimeEnabled = false;
            }
            if (StartTimeEnabled == true && duration > 0 && StartTime > duration)
            {
                StartTimeEnabled = false;
            }
            if (EndTimeEnabled == true && duration > 0 && EndTime > duration)
            {
                EndTimeEnabled = false;
            }
            if (StartTime < 0d)
            {
                StartTimeEnabled = false;
            }
            if (EndTime < 0d)
            {
                EndTimeEnabled = false;
            }
        }

        public override bool DeserializeFromTree(XmlNode inputNode)
        {
            if (base.DeserializeFromTree(inputNode) == false)
            {
                return false;
            }
            Filename = inputNode.GetAttributeString("", "Filename", "");
            // "none" in the file is treated the same as an absent filename.
            if (Filename == "none") Filename = "";

            // A start or end of exactly 0 cannot be told apart from a missing attribute, so it
            // loads as disabled.
            StartTime = inputNode.GetAttributeDuration("", "StartPosition", 0d);
            if (StartTime != 0d)
            {
                StartTimeEnabled = true;
            }
            else
            {
                StartTimeEnabled = false;
            }
            EndTime = inputNode.GetAttributeDuration("", "EndPosition", 0d);
            if (EndTime != 0d)
            {
                EndTimeEnabled = true;
            }
            else
            {
                EndTimeEnabled = false;
            }
            // SKU check
            if (lannera.SKU.EnableInputFile == false)
            {
                // A missing license only records an error on Top, and the load still succeeds.
                Top.RecordLicenseError("Input File");
            }
            return true;
        }

        public override XmlNode SerializeToTree(XmlNode parInputsNode)
        {
            XmlNode thisNode = base.SerializeToTree(parInputsNode);
            if (thisNode == null)
            {
                // Drop
                return null;
            }
            Enabled = true;
            thisNode.SetAttributeString("", "xsi:type", "AVFileInput");
            // An empty filename and disabled times are left out rather than written as empty or
            // zero.
            if (Filename != "")
            {
                thisNode.SetAttributeString("", "Filename", Filename);
            }
            if (StartTimeEnabled == true)
            {
                thisNode.SetAttributeDuration("", "StartPosition", StartTime);
            }
            if (EndTimeEnabled == true)
            {
                thisNode.SetAttributeDuration("", "EndPosition", EndTime);
            }
            return thisNode;
        }
    }

    public class CaptureInput : Input
    {
        /// <summary>
        /// A device index of -1 means no device. On save, the resolved indexes are written as
        /// AudioDeviceID/VideoDeviceID in place of the text read from the file.
        /// </summary>
        public int AudioDeviceIndex = -1;
        public string AudioDevicePort = "";
        public int VideoDeviceIndex = -1;
        public string VideoDevicePort = "";
        public bool DurationEnabled = false;
        public double Duration = 0d;
        public int VideoFrameWidth = 0;
        public int VideoFrameHeight = 0;

        public CaptureInput(bool enabled) : base(enabled)
        {
        }

        /// <summary>
        /// At least one of the audio or video devices must have resolved for this input to count.
        /// </summary>
        public bool HasValidInputDevice()
        {
            if (AudioDeviceIndex != -1 || VideoDeviceIndex != -1)
            {
                return true;
            }
            return false;
        }

        public void ToInputResolutionConstraints(lannera.EncoderControl.InputProperties props)
        {
            // Uses the same scaling as FileInput: an enabled Duration longer than the measured
            // one, or a negative Duration, switches DurationEnabled off while keeping the value.
            double duration = props.Duration / 1000d;
            if (Duration < 0d)
            {
                DurationEnabled = false;
            }
            if (DurationEnabled == true && duration > 0 && Duration > duration)
            {
                DurationEnabled = false;
            }
        }

        /// <summary>
        /// Resolves a device reference in this order: case-insensitive exact name, then prefix
        /// match when the text ends with '*', then the text as an integer below the list count,
        /// then the first device, and -1 only for an empty list. Example with ["USB Audio", "Line
        /// In"]: "usb*" gives 0, "LINE IN" gives 1, "1" gives 1 and "7" gives 0.
        /// </summary>
        private int LookupDevice(string deviceId, List<string>knownDevices)
        {
            // Attempt to locate device by name
            deviceId = deviceId.ToLower();

            foreach (string knownDevice in knownDevices)
            {
                if (knownDevice.ToLower() == deviceId)
                {
                    return knownDevices.IndexOf(knownDevice);
                }
            }
            // Fully-qualified search fails, degrade
            // to wildcards if the entry ends with '*'
            if (deviceId.EndsWith("*"))
            {
                // Dropping the '*' leaves the lower-cased prefix; a lone '*' leaves an empty
                // prefix, which matches the first device.
                deviceId = deviceId.Substring(0, deviceId.Length - 1);
                foreach (string knownDevice in knownDevices)
                {
                    if (knownDevice.ToLower().StartsWith(deviceId))
                    {
                        return knownDevices.IndexOf(knownDevice);
                    }
                }
            }

            // Does the entry look like an integer - i.e. is the entry
            // an index ?
            int tmp = 0;
            // The numeric IDs that SerializeToTree writes resolve here, unless some device name
            // equals that same text.
            if (int.TryParse(deviceId, out tmp))
            {
                if (tmp < knownDevices.Count)
                {
                    return tmp;
                }
            }

            // Device is not present anyway.
            // Select sensible default if at all possible
            if (knownDevices.Count > 0)
            {
                return 0;
            }
            return -1;
        }

        private int LookupAudioDevice(string deviceId)
        {
            // Fetches the device list from EncoderControl on every lookup, so the resulting index
            // depends on what that call returns at load time.
            List<string> knownDevices = lannera.EncoderControl.GetAudioDevices();
            return LookupDevice(deviceId, knownDevices);
        }

        private int LookupVideoDevice(string deviceId)
        {
            List<string> knownDevices = lannera.EncoderControl.GetVideoDevices();
            return LookupDevice(deviceId, knownDevices);
        }

        public override bool DeserializeFromTree(XmlNode inputNode)
        {
            if (base.DeserializeFromTree(inputNode) == false)
            {
                return false;
            }
            Enabled = true;

            Duration = inputNode.GetAttributeDuration("", "Duration", 0d);
            if (Duration != 0d)
            {
                DurationEnabled = true;
            }
            else
            {
                DurationEnabled = false;
            }
            string AudioDeviceID = "";
            string VideoDeviceID = "";
            AudioDeviceID = inputNode.GetAttributeString("", "AudioDeviceID", "");
            AudioDevicePort = inputNode.GetAttributeString("", "AudioDevicePort", "");
            VideoDeviceID = inputNode.GetAttributeString("", "VideoDeviceID", "");
            VideoDevicePort = inputNode.GetAttributeString("", "VideoDevicePort", "");
            VideoFrameWidth = inputNode.GetAttributeInt("", "VideoFrameWidth", 0);
            VideoFrameHeight = inputNode.GetAttributeInt("", "VideoFrameHeight", 0);
            // An empty ID means no device. Otherwise the lookup falls back to the first device, so
            // a named device that is absent still resolves to index 0 when any device is listed.
            if (AudioDeviceID == "")
            {
                AudioDeviceIndex = -1;
            }
            else
            {
                AudioDeviceIndex = LookupAudioDevice(AudioDeviceID);
            }
            if (VideoDeviceID == "")
            {
                VideoDeviceIndex = -1;
            }
            else
            {
                VideoDeviceIndex = LookupVideoDevice(VideoDeviceID);
            }
            // SKU check
            if (lannera.SKU.EnableInputCapture == false)
            {
                // As with FileInput, a missing license is only recorded and the load continues.
                Top.RecordLicenseError("Device Capture");
            }
            return true;
        }

        public override XmlNode SerializeToTree(XmlNode parInputsNode)
        {
            XmlNode thisNode = base.SerializeToTree(parInputsNode);
            if (thisNode == null)
            {
                // Drop
                return null;
            }
            thisNode.SetAttributeString("", "xsi:type", "CaptureInput");
            if (DurationEnabled == true)
            {
                thisNode.SetAttributeDuration("", "Duration", Duration);
            }
            // Only resolved devices, non-empty ports and non-zero frame sizes are written.
            if (AudioDeviceIndex != -1)
            {
                thisNode.SetAttributeInt("", "AudioDeviceID", AudioDeviceIndex);
            }
            if (AudioDevicePort != "")
            {
                thisNode.SetAttributeString("", "AudioDevicePort", AudioDevicePort);
            }
            if (VideoDeviceIndex != -1)
            {
                thisNode.SetAttributeInt("", "VideoDeviceID", VideoDeviceIndex);
            }
            if (VideoDevicePort != "")
            {
                thisNode.SetAttributeString("", "VideoDevicePort", VideoDevicePort);
            }
            if (VideoFrameWidth != 0)
            {
                thisNode.SetAttributeInt("", "VideoFrameWidth", VideoFrameWidth);
            }
            if (VideoFrameHeight != 0)
            {
                thisNode.SetAttributeInt("", "VideoFrameHeight", VideoFrameHeight);
            }
            return thisNode;
        }
    }

    /// <summary>
    /// Holds both inputs and one object for each prefilter type. The prefilters are shared by the
    /// file and capture inputs rather than owned by either.
    /// </summary>
    public class InputSection
    {
        private Top Owner;

        /// <summary>
        /// A new job starts with the file input enabled and capture disabled.
        /// </summary>
        public FileInput FileInput = new FileInput(true);
        public CaptureInput CaptureInput = new CaptureInput(false);
        public List<Prefilter> Prefilters = new List<Prefilter>();
        public InputCroppingPrefilter InputCroppingPrefilter;
        public DeinterlacePrefilter DeinterlacePrefilter;
        public VideoNoiseReductionPrefilter VideoNoiseReductionPrefilter;
        public AudioGainPrefilter AudioGainPrefilter;
        public AudioDelayCompPrefilter AudioDelayCompPrefilter;
        public VideoResizePrefilter VideoResizePrefilter;
        public BlackLevelPrefilter BlackLevelPrefilter;

        public InputSection(Top owner)
        {
            Owner = owner;
            InputCroppingPrefilter = new InputCroppingPrefilter(Owner);
            DeinterlacePrefilter = new DeinterlacePrefilter(Owner);
            VideoNoiseReductionPrefilter = new VideoNoiseReductionPrefilter(Owner);
            AudioGainPrefilter = new AudioGainPrefilter(Owner);
            AudioDelayCompPrefilter = new AudioDelayCompPrefilter(Owner);
            VideoResizePrefilter = new VideoResizePrefilter(Owner);
            BlackLevelPrefilter = new BlackLevelPrefilter(Owner);
        }

        /// <summary>
        /// Call this after the source has been measured: it trims times and durations and, for a
        /// cropping rectangle loaded from a file, fits the rectangle to the frame.
        /// </summary>
        public void ToInputResolutionConstraints(lannera.EncoderControl.InputProperties props)
        {
            FileInput.ToInputResolutionConstraints(props);
            CaptureInput.ToInputResolutionConstraints(props);
            InputCroppingPrefilter.ToInputResolutionConstraints(props);
        }

        /// <summary>
        /// Reads from the path Job.ParInputs under the given root, whereas SerializeToTree is
        /// handed the job node itself. Each Input element replaces the matching input object only
        /// after it loads successfully. An unknown xsi:type returns false, and inputs and
        /// prefilters read before it stay in place.
        /// </summary>
        public bool DeserializeFromTree(XmlNode rootNode)
        {
            XmlNode parInputsNode = rootNode.Find("Job.ParInputs");
            if (parInputsNode != null)
            {
                foreach (XmlNode inputNode in parInputsNode.GetMatchingChildren("Input"))
                {
                    // A missing xsi:type reads as "unknown", which falls into the bail-out branch.
                    string type = inputNode.GetAttributeString("", "xsi:type", "unknown");
                    type = type.ToLower();
                    if (type == "avfileinput")
                    {
                        FileInput testInput = new FileInput(false);
                        if (testInput.DeserializeFromTree(inputNode) == false)
                        {
                            return false;
                        }
                        FileInput = testInput;
                    }
                    else if (type == "captureinput")
                    {
                        CaptureInput testInput = new CaptureInput(false);
                        if (testInput.DeserializeFromTree(inputNode) == false)
                        {
                            return false;
                        }
                        CaptureInput = testInput;
                    }
                    else
                    {
                        // And ... Bail!
                        return false;
                    }

                    // The prefilters of every input are loaded into the same shared fields, so
                    // when a type is listed under two inputs, the later one wins.
                    if (DeserializePrefilters(inputNode) == false)
                    {
                        // And ... Bail!
                        return false;
                    }
                }
            }

            // Handle abortive/partial marked-as-inactive file situations
            // to the satisfactory state whereby one input is available
            if (FileInput.Enabled == true && CaptureInput.Enabled == true)
            {
                // If both inputs were present, capture is kept; if neither was, the file input is
                // re-enabled, so exactly one input is active after a successful load.
                FileInput.Enabled = false;
            }
            if (FileInput.Enabled == false && CaptureInput.Enabled == false)
            {
                FileInput.Enabled = true;
            }

            return true;
        }

        private bool DeserializePrefilters(XmlNode inputNode)
        {
            // A missing Prefilters element is not an error, and the current prefilter objects are
            // left as they are.
            XmlNode prefiltersNode = inputNode.Find("Prefilters");
            if (prefiltersNode == null)
            {
                return true;
            }

            foreach (XmlNode prefilterNode in prefiltersNode.GetMatchingChildren("Prefilter"))
            {
                string type = prefilterNode.GetAttributeString("", "xsi:type", "");

                Prefilter testFilter = null;

                // An unrecognised or missing xsi:type leaves testFilter null, so that element is
                // skipped.
                switch (type.ToLower())
                {
                    case "videoinputcroppingprefilter":
                        testFilter = new InputCroppingPrefilter(Owner);
                        break;
                    case "videodeinterlaceprefilter":
                        testFilter = new DeinterlacePrefilter(Owner);
                        break;
                    case "videonoisereductionprefilter":
                        testFilter = new VideoNoiseReductionPrefilter(Owner);
                        break;
                    case "videoresizeprefilter":
                        testFilter = new VideoResizePrefilter(Owner);
                        break;
                    case "videoblacklevelprefilter":
                        testFilter = new BlackLevelPrefilter(Owner);
                        break;
                    case "audiogainprefilter":
                        testFilter = new AudioGainPrefilter(Owner);
                        break;
                    case "audiodelaycompprefilter":
                        testFilter = new AudioDelayCompPrefilter(Owner);
                        break;

                }

                if (testFilter != null)
                {
                    if (testFilter.DeserializeFromTree(prefilterNode) == false)
                    {
                        // And ... Bail!
                        break;
                    }
                }

                InputCroppingPrefilter testInputCropping = testFilter as InputCroppingPrefilter;
                DeinterlacePrefilter testDeinterlace = testFilter as DeinterlacePrefilter;
                VideoNoiseReductionPrefilter testVideoNoiseReduction = testFilter as VideoNoiseReductionPrefilter;
                AudioGainPrefilter testAudioGain = testFilter as AudioGainPrefilter;
                AudioDelayCompPrefilter testAudioDelayComp = testFilter as AudioDelayCompPrefilter;
                VideoResizePrefilter testVideoResize = testFilter as VideoResizePrefilter;
                BlackLevelPrefilter testVideoBlack = testFilter as BlackLevelPrefilter;

                // Each recognised type replaces the InputSection field of the same type and
                // discards the previous object.
                if (testInputCropping != null)
                {
                    InputCroppingPrefilter = testInputCropping;
                    continue;
                }

                if (testDeinterlace != null)
                {
                    DeinterlacePrefilter = testDeinterlace;
                    continue;
                }

                if (testVideoNoiseReduction != null)
                {
                    VideoNoiseReductionPrefilter = testVideoNoiseReduction;
                    continue;
                }

                if (testAudioGain != null)
                {
                    AudioGainPrefilter = testAudioGain;
                    continue;
                }

                if (testAudioDelayComp != null)
                {
                    AudioDelayCompPrefilter = testAudioDelayComp;
                    continue;
                }

                if (testVideoResize != null)
                {
                    VideoResizePrefilter = testVideoResize;
                    continue;
                }

                if (testVideoBlack != null)
                {
                    BlackLevelPrefilter = testVideoBlack;
                    continue;
                }

                if (testFilter != null)
                {
                    Prefilters.Add(testFilter);
                }
            }

            return true;
        }

        private void SerializePrefilters(XmlNode inputNode)
        {
            // Sorting by JobFileOrder affects only the extra Prefilters list. The seven fixed
            // prefilters are written in the hard-coded order below, which differs from their
            // JobFileOrder numbers.
            Prefilters.Sort((first, second) => first.JobFileOrder.CompareTo(second.JobFileOrder));

            XmlNode prefiltersNode = inputNode.FindOrCreate("Prefilters");
            // Step 1 - Determine whether any prefilters are active
            int prefilterCount = 0;
            // Counts the enabled prefilters to decide whether a Prefilters element is wanted at
            // all.
            if (InputCroppingPrefilter.Enabled == true)
            {
                prefilterCount++;
            }
            if (DeinterlacePrefilter.Enabled == true)
            {
                prefilterCount++;
            }
            if (VideoNoiseReductionPrefilter.Enabled == true)
            {
                prefilterCount++;
            }
            if (AudioGainPrefilter.Enabled == true)
            {
                prefilterCount++;
            }
            if (AudioDelayCompPrefilter.Enabled == true)
            {
                prefilterCount++;
            }
            if (VideoResizePrefilter.Enabled == true)
            {
                prefilterCount++;
            }
            if (BlackLevelPrefilter.Enabled == true)
            {
                prefilterCount++;
            }
            foreach (Prefilter filter in Prefilters)
            {
                if (filter.Enabled == true)
                {
                    prefilterCount++;
                }
            }

            // Step1a - Handle special cases where there are no prefilters,
            // as such the prefiltersNode is pruned
            if (prefilterCount == 0)
            {
                // With nothing enabled, the element found or created above is removed again, so
                // the saved input carries no empty Prefilters element.
                prefiltersNode.Remove();
                return;
            }

            // Step 2 - Clear existing prefilters
            prefiltersNode.RemoveChildren();

            // Step 3 - Populate with our Prefilters
            BlackLevelPrefilter.SerializeToTree(prefiltersNode);
            DeinterlacePrefilter.SerializeToTree(prefiltersNode);
            VideoNoiseReductionPrefilter.SerializeToTree(prefiltersNode);
            InputCroppingPrefilter.SerializeToTree(prefiltersNode);
            VideoResizePrefilter.SerializeToTree(prefiltersNode);
            AudioGainPrefilter.SerializeToTree(prefiltersNode);
            AudioDelayCompPrefilter.SerializeToTree(prefiltersNode);
            foreach (Prefilter filter in Prefilters)
            {
                filter.SerializeToTree(prefiltersNode);
            }
        }

        public void SerializeToTree(XmlNode jobNode)
        {
            // Clear before use
            XmlNode parInputsNode = jobNode.FindOrCreate("ParInputs");
            // ParInputs is cleared before writing, so the Input elements loaded from the file are
            // replaced rather than merged.
            parInputsNode.RemoveChildren();

            XmlNode inputNode;
            // A disabled input gets no prefilters. If both inputs are enabled, each is written
            // with the same shared prefilter settings.
            inputNode = FileInput.SerializeToTree(parInputsNode);
            if (inputNode != null)
            {
                SerializePrefilters(inputNode);
            }
            inputNode = CaptureInput.SerializeToTree(parInputsNode);
            if (inputNode != null)
            {
                SerializePrefilters(inputNode);
            }
        }

        /// <summary>
        /// Checks the settings only: a non-empty filename is enough, without the existence test of
        /// FileInput.HasValidInputFile, and for capture one resolved device is enough.
        /// </summary>
        public bool ReadyToEncode()
        {
            if ((FileInput.Enabled == true && FileInput.Filename != "") ||
                (CaptureInput.Enabled == true && (CaptureInput.AudioDeviceIndex != -1 || CaptureInput.VideoDeviceIndex != -1)))
            {
                return true;
            }
            return false;
        }
    }
}
