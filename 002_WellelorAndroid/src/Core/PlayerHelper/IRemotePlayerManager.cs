using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Communication.Wellelor;
using Communication.Segment.SegmentLogs;
using Communication.Wellelor.Model;
using Wellelor.Core.Constant;
using Wellelor.Core.Data.Model;

namespace Wellelor.Core.PlayerHelper
{
    /// <summary>
    /// The live player as the remote controls (lock screen, car, notification) drive it.
    /// </summary>
    public interface IRemotePlayerManager : INotifyPropertyChanged
    {
        ITrack CurrentTrack { get; }
        RemoteLikeButtonState TrackLikeStatus { get; }
        ButtonState CanSkip { get; }
        ButtonState CanSmartTune { get; }
        int CurrentChannelPosition { get; }
        /// <summary>Skips left, or -1 when the server sets no limit.</summary>
        int NbrAvailableSkip { get; }
        TimeSpan CurrentTime { get; }
        TimeSpan TrackDuration { get; }
        bool MustShowChannelCover { get; }
        bool MustShowChannelLoader { get; }
        Data.Model.Channel Channel { get; }
        TunedState TunedState { get; }

        Action<Data.Model.Channel> LoadChannelCallback { get; set; }
        Action<Error> OnError { get; set; }

        event Action<string, string> OnSearchError;

        /// <summary>Shows the channel played last, if any; false when there is none to show.</summary>
        bool LoadLastPlayedChannel();
        void Play();
        void Stop();
        void SmartTune();
        void Search(string query);
        void Skip(SkipReason reason);
        Task PlayChannelAsync(string channelId);
        void CurrentTrackSetLikeStatus(LikeStatus likeStatus);
    }

    public interface ILineupManager
    {
        TunedState TunedState { get; }

        ListeningMode CurrentListeningMode { get; }
    }

    public interface IPlayerCommands
    {
        /// <summary>Stops playback and forgets the tuned channel.</summary>
        void Reset();
    }
}
