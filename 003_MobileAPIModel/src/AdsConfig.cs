using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace MobileAPI.Model
{
    /// <summary>
    /// Defines AdsConfig
    /// </summary>
    [DataContract(Name = "AdsConfig")]
    public class AdsConfig : IEquatable<AdsConfig>
    {
        
    

        /// <summary>
        /// Initializes a new instance of the <see cref="AdsConfig" /> class.
        /// </summary>
        /// <param name="audioAdsCount">audioAdsCount (default to 2).</param>
        /// <param name="bannerAdsDurationInSec">bannerAdsDurationInSec (default to 30).</param>
        /// <param name="delayBetweenPrerollInMin">delayBetweenPrerollInMin (default to 10).</param>
        /// <param name="delayBetweenInterstitialAdInMin">delayBetweenInterstitialAdInMin (default to 30).</param>
        /// <param name="honeymoonPeriodInSec">honeymoonPeriodInSec (default to 43200).</param>
        /// <param name="tagAudio">tagAudio.</param>
        /// <param name="tagBanner">tagBanner.</param>
        /// <param name="tagPreroll">tagPreroll.</param>
        public AdsConfig(int audioAdsCount = 2, int bannerAdsDurationInSec = 30, int delayBetweenPrerollInMin = 10, int delayBetweenInterstitialAdInMin = 30, int honeymoonPeriodInSec = 43200, string tagAudio = null, string tagBanner = null, string tagPreroll = null)
        {
            // Every count and duration keeps the default given in the signature unless the caller
            // overrides it. 0 is a legal argument, but those properties are marked
            // EmitDefaultValue = false, so a 0 is left out of the JSON entirely.
            AudioAdsCount = audioAdsCount;
            BannerAdsDurationInSec = bannerAdsDurationInSec;
            DelayBetweenPrerollInMin = delayBetweenPrerollInMin;
            DelayBetweenInterstitialAdInMin = delayBetweenInterstitialAdInMin;
            // The default of 43200 seconds is 12 hours.
            HoneymoonPeriodInSec = honeymoonPeriodInSec;
            // The tag strings default to null. Their DataMember sets EmitDefaultValue = true, so a
            // null tag is still written out as an explicit null rather than dropped.
            TagAudio = tagAudio;
            TagBanner = tagBanner;
            TagPreroll = tagPreroll;
        }
        
        /// <summary>
        /// Gets or Sets AudioAdsCount
        /// </summary>
        [DataMember(Name = "audioAdsCount", EmitDefaultValue = false)]
        public int AudioAdsCount { get; set; }
        
        
        /// <summary>
        /// Gets or Sets BannerAdsDurationInSec
        /// </summary>
        [DataMember(Name = "bannerAdsDurationInSec", EmitDefaultValue = false)]
        public int BannerAdsDurationInSec { get; set; }
        
        /// <summary>
        /// Gets or Sets DelayBetweenPrerollInMin
        /// </summary>
        [DataMember(Name = "delayBetweenPrerollInMin", EmitDefaultValue = false)]
        public int DelayBetweenPrerollInMin { get; set; }
        
        /// <summary>
        /// Gets or Sets DelayBetweenInterstitialAdInMin
        /// </summary>
        [DataMember(Name = "delayBetweenInterstitialAdInMin", EmitDefaultValue = false)]
        public int DelayBetweenInterstitialAdInMin { get; set; }
        
        /// <summary>
        /// Gets or Sets HoneymoonPeriodInSec
        /// </summary>
        [DataMember(Name = "honeymoonPeriodInSec", EmitDefaultValue = false)]
        public int HoneymoonPeriodInSec { get; set; }
 
        /// <summary>
        /// Gets or Sets TagAudio
        /// </summary>
        [DataMember(Name = "tagAudio", EmitDefaultValue = true)]
        public string TagAudio { get; set; }
        
        /// <summary>
        /// Gets or Sets TagBanner
        /// </summary>
        [DataMember(Name = "tagBanner", EmitDefaultValue = true)]
        public string TagBanner { get; set; }

        /// <summary>
        /// Gets or Sets TagPreroll
        /// </summary>
        [DataMember(Name = "tagPreroll", EmitDefaultValue = true)]
        public string TagPreroll { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // StringBuilder.Append(null) appends nothing, so a null tag prints as an empty value
            // after its label, not as the word "null".
            var sb = new StringBuilder();
            sb.Append("class AdsConfig {\n");
            sb.Append("  AudioAdsCount: ").Append(AudioAdsCount).Append("\n");
            sb.Append("  BannerAdsDurationInSec: ").Append(BannerAdsDurationInSec).Append("\n");
            sb.Append("  DelayBetweenPrerollInMin: ").Append(DelayBetweenPrerollInMin).Append("\n");
            sb.Append("  DelayBetweenInterstitialAdInMin: ").Append(DelayBetweenInterstitialAdInMin).Append("\n");
            sb.Append("  HoneymoonPeriodInSec: ").Append(HoneymoonPeriodInSec).Append("\n");
            sb.Append("  TagAudio: ").Append(TagAudio).Append("\n");
            sb.Append("  TagBanner: ").Append(TagBanner).Append("\n");
            sb.Append("  TagPreroll: ").Append(TagPreroll).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument or an object of another type becomes null through the as-cast, so
            // the typed overload returns false for it.
            return this.Equals(input as AdsConfig);
        }

        /// <summary>
        /// Returns true if AdsConfig instances are equal
        /// </summary>
        /// <param name="input">Instance of AdsConfig to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(AdsConfig input)
        {
            // A null input returns false before any member is touched, so nothing below needs to
            // guard input itself.
            if (input == null)
                return false;

            // The comparison is member by member and ordinal for the strings. Two null tags
            // compare equal through ==, and a null on only one side is unequal because the
            // right-hand branch needs this side to be non-null.
            return 
                (
                    this.AudioAdsCount == input.AudioAdsCount ||
                    this.AudioAdsCount.Equals(input.AudioAdsCount)
                ) && 
                (
                    this.BannerAdsDurationInSec == input.BannerAdsDurationInSec ||
                    this.BannerAdsDurationInSec.Equals(input.BannerAdsDurationInSec)
                ) && 
                (
                    this.DelayBetweenPrerollInMin == input.DelayBetweenPrerollInMin ||
                    this.DelayBetweenPrerollInMin.Equals(input.DelayBetweenPrerollInMin)
                ) && 
                (
                    this.DelayBetweenInterstitialAdInMin == input.DelayBetweenInterstitialAdInMin ||
                    this.DelayBetweenInterstitialAdInMin.Equals(input.DelayBetweenInterstitialAdInMin)
                ) && 
                (
                    this.HoneymoonPeriodInSec == input.HoneymoonPeriodInSec ||
                    this.HoneymoonPeriodInSec.Equals(input.HoneymoonPeriodInSec)
                ) && 
                (
                    this.TagAudio == input.TagAudio ||
                    (this.TagAudio != null &&
                    this.TagAudio.Equals(input.TagAudio))
                ) && 
                (
                    this.TagBanner == input.TagBanner ||
                    (this.TagBanner != null &&
                    this.TagBanner.Equals(input.TagBanner))
                ) && 
                (
                    this.TagPreroll == input.TagPreroll ||
                    (this.TagPreroll != null &&
                    this.TagPreroll.Equals(input.TagPreroll))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked keeps the repeated multiply-by-59 from throwing OverflowException in a
            // checked build; the value simply wraps.
            unchecked // Overflow is fine, just wrap
            {
                // This must stay consistent with Equals: every member compared there feeds in
                // here, so equal instances always produce equal hashes.
                int hashCode = 41;
                // Worked example: with AudioAdsCount = 2 the running value becomes 41 * 59 + 2 =
                // 2421.
                hashCode = (hashCode * 59) + this.AudioAdsCount.GetHashCode();
                hashCode = (hashCode * 59) + this.BannerAdsDurationInSec.GetHashCode();
                hashCode = (hashCode * 59) + this.DelayBetweenPrerollInMin.GetHashCode();
                hashCode = (hashCode * 59) + this.DelayBetweenInterstitialAdInMin.GetHashCode();
                hashCode = (hashCode * 59) + this.HoneymoonPeriodInSec.GetHashCode();
                // A null tag is skipped rather than mixed in. Null and absent therefore add
                // nothing, which still matches Equals, where both nulls compare equal.
                if (this.TagAudio != null)
                    hashCode = (hashCode * 59) + this.TagAudio.GetHashCode();
                if (this.TagBanner != null)
                    hashCode = (hashCode * 59) + this.TagBanner.GetHashCode();
                if (this.TagPreroll != null)
                    hashCode = (hashCode * 59) + this.TagPreroll.GetHashCode();
                return hashCode;
            }
        }
    }
}
