/*
 * Keeps a local copy of the remote player's state: track, like status, skip and smart-tune
 * availability, position, duration, channel display flags and tuning state. UpdateMediaInfo pulls
 * the values from an IRemotePlayerManager and reports whether any of them changed, so a caller can
 * skip refreshing its media display when nothing moved. UpdateMediaInfo is the only writer of the
 * private-set properties.
 */
using Wellelor.Core;
using Wellelor.Core.Constant;
using Wellelor.Core.Data.Model;
using Wellelor.Core.PlayerHelper;
using Wellelor.Core.Service;
using System;

namespace Wellelor.Android.MediaService
{
  public class WellelorMediaInfo
    {
        public ButtonState CanSkip { get; private set; }

        public ButtonState CanSmartTune { get; private set; }

        public Channel Channel { get; set; }

        public int CurrentSmartTunerPosition { get; private set; }

        public TimeSpan CurrentTime { get; private set; }

        public ITrack CurrentTrack { get; private set; }

        public bool MustShowChannelCover { get; private set; }

        public bool MustShowChannelLoader { get; private set; }

        public int NbrAvailableSkip { get; private set; }

        public TimeSpan TrackDuration { get; private set; }

        public RemoteLikeButtonState TrackLikeStatus { get; private set; }

        public TunedState TunedState { get; private set; }
        /// <summary>
        /// All twelve fields are checked on each call with no early return, so the copy is fully
        /// synced even after the first difference. Example: only CurrentTime goes from 0:10 to
        /// 0:11, so that one property is copied and the result is true; calling again with the same
        /// model then returns false.
        /// </summary>
        public bool UpdateMediaInfo(IRemotePlayerManager model)
        {
            bool taskList = false;
            // Object.Equals treats two nulls as equal and a single null as different, so a missing
            // track on either side does not throw.
            if (!Object.Equals(CurrentTrack, model.CurrentTrack))
            {
                CurrentTrack = model.CurrentTrack;
                taskList = true;
            }
            if (TrackLikeStatus != model.TrackLikeStatus)
            {
                TrackLikeStatus = model.TrackLikeStatus;
                taskList = true;
            }

            if (CanSmartTune != model.CanSmartTune)
            {
                CanSmartTune = model.CanSmartTune;
                taskList = true;
            }
            if (CurrentSmartTunerPosition != model.CurrentChannelPosition)
            {
                CurrentSmartTunerPosition = model.CurrentChannelPosition;
                taskList = true;
            }

            if (CanSkip != model.CanSkip)
            {
                CanSkip = model.CanSkip;
                taskList = true;
            }

            if (NbrAvailableSkip != model.NbrAvailableSkip)
            {
                NbrAvailableSkip = model.NbrAvailableSkip;
                taskList = true;
            }

            // While playback advances, this check alone makes the result true whenever the
            // position has moved.
            if (CurrentTime != model.CurrentTime)
            {
                CurrentTime = model.CurrentTime;
                taskList = true;
            }

            if (TrackDuration != model.TrackDuration)
            {
                TrackDuration = model.TrackDuration;
                taskList = true;
            }
            if (MustShowChannelCover != model.MustShowChannelCover)
            {
                MustShowChannelCover = model.MustShowChannelCover;
                taskList = true;
            }
            if (MustShowChannelLoader != model.MustShowChannelLoader)
            {
                MustShowChannelLoader = model.MustShowChannelLoader;
                taskList = true;
            }
            // Channel has a public setter, so an outside assignment of the model's channel makes
            // this branch see no change.
            if (Channel != model.Channel)
            {
                Channel = model.Channel;
                taskList = true;
            }
            if (TunedState != model.TunedState)
            {
                TunedState = model.TunedState;
                taskList = true;
            }

            return taskList;
        }
    }
}
