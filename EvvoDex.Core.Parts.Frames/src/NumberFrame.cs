/*
 * Produces a number frame that can follow a FramePages object. While one is attached and its
 * PageIndex is zero or more, Text shows the sequence entry for that page index instead of Index.
 * It listens to PageIndexChanged through a handler built in CreateEventHandler and resets its text
 * when the attached object reports a change. The link itself is not serialized; only a version
 * entry is added, so a deserialized frame starts with no FramePages.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Permissions;
using EvvoDex.Core.Common;

namespace EvvoDex.Core.Parts.Frames
{
    [Serializable]
    public class NumberFrame : NumberBase
    {
        #region フィールド
        /// <summary>
        /// Kept in a field so the same delegate can be removed when FramePages is replaced.
        /// </summary>
        protected EventHandler FramePages_PageIndexChanged_EventHandler;
        private FramePages _framePages;
        #endregion
        #region プロパティ
        [Browsable(false)]
        public virtual FramePages FramePages
        {
            get
            {
                return _framePages;
            }
            set
            {
                // The old subscription is removed before switching, so the frame listens to one
                // object at most; the text is reset only when a new object is attached.
                if (value != _framePages)
                {
                    if (_framePages != null)
                    {
                        _framePages.PageIndexChanged -= FramePages_PageIndexChanged_EventHandler;
                    }

                    _framePages = value;

                    if (_framePages != null)
                    {
                        _framePages.PageIndexChanged += FramePages_PageIndexChanged_EventHandler;
                        this.ResetText();
                    }
                }
            }
        }

        [Browsable(false)]
        public override string Text
        {
            get
            {
                // A negative PageIndex falls back to Index. Example: Initial 1, Increment 1,
                // PageIndex 2 gives "3".
                if ((this.FramePages != null) && (this.FramePages.PageIndex >= 0))
                {
                    return this[(UInt32)this.FramePages.PageIndex];
                }
                else
                    return base.Text;
            }
        }
        #endregion
        #region コンストラクタ
        public NumberFrame()
            : base()
        {
        }

        protected NumberFrame(NumberFrame source)
            : base(source)
        {
            // Goes through the setter, so the clone attaches to the source's FramePages with its
            // own handler subscribed.
            this.FramePages = source.FramePages;
        }
        #endregion
        #region メソッド
        public override PartsBase Clone()
        {
            return new NumberFrame(this);
        }
        #endregion
        #region シリアライズ
        /// <summary>
        /// シリアライズ形式のバージョン
        /// </summary>
        public Version CurrentVersion
        {
            get { return new Version(1, 0); }
        }

        /// <summary>
        /// Deserializeの実装
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected NumberFrame(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Version versionNo = (Version)info.GetValue("NumberFrame_Version", typeof(Version));

            // This class stores no fields of its own, so nothing is read for version 1.0.
            if (versionNo >= new Version(1, 0))
            {
            }
        }

        /// <summary>
        /// Serializeの実装
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("NumberFrame_Version", this.CurrentVersion);
        }
        #endregion
        #region イベント
        protected override void CreateEventHandler()
        {
            base.CreateEventHandler();

            // The delegate is built here and later used by the FramePages setter for subscribing
            // and unsubscribing.
            FramePages_PageIndexChanged_EventHandler = new EventHandler(FramePages_PageIndexChanged);
        }

        protected virtual void FramePages_PageIndexChanged(object sender, EventArgs e)
        {
            // Events from an object that is no longer attached are ignored.
            if (sender == this.FramePages)
            {
                this.ResetText();
            }
        }
        #endregion
    }
}
