/*
 * Holds a dozen app, device, connection and locale strings describing a client, serialized under
 * the camelCase keys named by its DataMember attributes; BatchLogData in this document carries one
 * and defers to its equality and hash. Values enter through the optional constructor or the public
 * setters and are stored without checks. ToString renders them for debugging, Equals compares them
 * one by one with null-aware ordinal string equality, and GetHashCode folds the same properties in
 * the same order so that equal instances hash alike.
 */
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
    /// Defines HeaderInfo
    /// </summary>
    [DataContract(Name = "HeaderInfo")]
    public class HeaderInfo : IEquatable<HeaderInfo>
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="HeaderInfo" /> class.
        /// </summary>
        /// <param name="appProductName">appProductName.</param>
        /// <param name="appClientApp">appClientApp.</param>
        /// <param name="appBuild">appBuild.</param>
        /// <param name="appLanguageCode">appLanguageCode.</param>
        /// <param name="deviceDeviceId">deviceDeviceId.</param>
        /// <param name="devicePlatform">devicePlatform.</param>
        /// <param name="deviceManufacturer">deviceManufacturer.</param>
        /// <param name="deviceModel">deviceModel.</param>
        /// <param name="deviceOsName">deviceOsName.</param>
        /// <param name="deviceOsVersion">deviceOsVersion.</param>
        /// <param name="connectionCarrier">connectionCarrier.</param>
        /// <param name="traitsLocale">traitsLocale.</param>
        public HeaderInfo(string appProductName = null, string appClientApp = null, string appBuild = null, string appLanguageCode = null, string deviceDeviceId = null, string devicePlatform = null, string deviceManufacturer = null, string deviceModel = null, string deviceOsName = null, string deviceOsVersion = null, string connectionCarrier = null, string traitsLocale = null)
        {
            // Each argument is assigned straight to its property with no trimming or validation,
            // so null, empty and whitespace strings are kept exactly as given; omitted arguments
            // default to null.
            AppProductName = appProductName;
            AppClientApp = appClientApp;
            AppBuild = appBuild;
            AppLanguageCode = appLanguageCode;
            DeviceDeviceId = deviceDeviceId;
            DevicePlatform = devicePlatform;
            DeviceManufacturer = deviceManufacturer;
            DeviceModel = deviceModel;
            DeviceOsName = deviceOsName;
            DeviceOsVersion = deviceOsVersion;
            ConnectionCarrier = connectionCarrier;
            // A property added to this class must also be added to ToString, Equals and
            // GetHashCode; if it were compared in Equals but left out of GetHashCode the hash
            // would still agree, but leaving it out of Equals while hashing it would let equal
            // instances hash differently.
            TraitsLocale = traitsLocale;
        }
        
        /// <summary>
        /// Gets or Sets AppProductName
        /// </summary>
        [DataMember(Name = "appProductName", EmitDefaultValue = true)]
        public string AppProductName { get; set; }

        /// <summary>
        /// Gets or Sets AppClientApp
        /// </summary>
        [DataMember(Name = "appClientApp", EmitDefaultValue = true)]
        public string AppClientApp { get; set; }

        /// <summary>
        /// Gets or Sets AppBuild
        /// </summary>
        [DataMember(Name = "appBuild", EmitDefaultValue = true)]
        public string AppBuild { get; set; }

        /// <summary>
        /// Gets or Sets AppLanguageCode
        /// </summary>
        [DataMember(Name = "appLanguageCode", EmitDefaultValue = true)]
        public string AppLanguageCode { get; set; }

        /// <summary>
        /// Gets or Sets DeviceDeviceId
        /// </summary>
        [DataMember(Name = "deviceDeviceId", EmitDefaultValue = true)]
        public string DeviceDeviceId { get; set; }

        /// <summary>
        /// Gets or Sets DevicePlatform
        /// </summary>
        [DataMember(Name = "devicePlatform", EmitDefaultValue = true)]
        public string DevicePlatform { get; set; }

        /// <summary>
        /// Gets or Sets DeviceManufacturer
        /// </summary>
        [DataMember(Name = "deviceManufacturer", EmitDefaultValue = true)]
        public string DeviceManufacturer { get; set; }

        /// <summary>
        /// Gets or Sets DeviceModel
        /// </summary>
        [DataMember(Name = "deviceModel", EmitDefaultValue = true)]
        public string DeviceModel { get; set; }

        /// <summary>
        /// Gets or Sets DeviceOsName
        /// </summary>
        [DataMember(Name = "deviceOsName", EmitDefaultValue = true)]
        public string DeviceOsName { get; set; }

        /// <summary>
        /// Gets or Sets DeviceOsVersion
        /// </summary>
        [DataMember(Name = "deviceOsVersion", EmitDefaultValue = true)]
        public string DeviceOsVersion { get; set; }

        /// <summary>
        /// Gets or Sets ConnectionCarrier
        /// </summary>
        [DataMember(Name = "connectionCarrier", EmitDefaultValue = true)]
        public string ConnectionCarrier { get; set; }

        /// <summary>
        /// Gets or Sets TraitsLocale
        /// </summary>
        [DataMember(Name = "traitsLocale", EmitDefaultValue = true)]
        public string TraitsLocale { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The text is one "Name: value" line per property between braces; for example, an
            // instance with only AppBuild set to "42" yields the header line, then "
            // AppProductName: " with nothing after the colon, then "  AppClientApp: " likewise,
            // then "  AppBuild: 42".
            var sb = new StringBuilder();
            sb.Append("class HeaderInfo {\n");
            // StringBuilder.Append with a null string appends nothing, so a null property prints
            // the same as an empty one; the output cannot tell them apart even though Equals does.
            sb.Append("  AppProductName: ").Append(AppProductName).Append("\n");
            sb.Append("  AppClientApp: ").Append(AppClientApp).Append("\n");
            sb.Append("  AppBuild: ").Append(AppBuild).Append("\n");
            sb.Append("  AppLanguageCode: ").Append(AppLanguageCode).Append("\n");
            sb.Append("  DeviceDeviceId: ").Append(DeviceDeviceId).Append("\n");
            sb.Append("  DevicePlatform: ").Append(DevicePlatform).Append("\n");
            sb.Append("  DeviceManufacturer: ").Append(DeviceManufacturer).Append("\n");
            sb.Append("  DeviceModel: ").Append(DeviceModel).Append("\n");
            sb.Append("  DeviceOsName: ").Append(DeviceOsName).Append("\n");
            sb.Append("  DeviceOsVersion: ").Append(DeviceOsVersion).Append("\n");
            sb.Append("  ConnectionCarrier: ").Append(ConnectionCarrier).Append("\n");
            sb.Append("  TraitsLocale: ").Append(TraitsLocale).Append("\n");
            // The closing line ends with a newline too, so when this text is appended inside
            // another object's ToString, such as BatchLogData's, which adds its own newline after
            // it, the nested block is followed by an empty line.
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
            // The as cast yields null for a null argument or any object that is not a HeaderInfo,
            // which the typed overload turns into false; an instance of a derived type still
            // passes the cast.
            return this.Equals(input as HeaderInfo);
        }

        /// <summary>
        /// Returns true if HeaderInfo instances are equal
        /// </summary>
        /// <param name="input">Instance of HeaderInfo to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(HeaderInfo input)
        {
            // A null argument returns false rather than throwing; the class declares no ==
            // operator, so this is a plain reference check and does not re-enter Equals.
            if (input == null)
                return false;

            // Each group is true when both strings are identical or both null via the string ==
            // operator, and otherwise falls back to Equals on the left value, which is ordinal and
            // case-sensitive, so "iOS" and "ios" differ; the && chain stops at the first property
            // that differs, in declaration order.
            return 
                (
                    this.AppProductName == input.AppProductName ||
                    (this.AppProductName != null &&
                    this.AppProductName.Equals(input.AppProductName))
                ) && 
                (
                    this.AppClientApp == input.AppClientApp ||
                    (this.AppClientApp != null &&
                    this.AppClientApp.Equals(input.AppClientApp))
                ) && 
                (
                    this.AppBuild == input.AppBuild ||
                    (this.AppBuild != null &&
                    this.AppBuild.Equals(input.AppBuild))
                ) && 
                (
                    this.AppLanguageCode == input.AppLanguageCode ||
                    (this.AppLanguageCode != null &&
                    this.AppLanguageCode.Equals(input.AppLanguageCode))
                ) && 
                (
                    this.DeviceDeviceId == input.DeviceDeviceId ||
                    (this.DeviceDeviceId != null &&
                    this.DeviceDeviceId.Equals(input.DeviceDeviceId))
                ) && 
                (
                    this.DevicePlatform == input.DevicePlatform ||
                    (this.DevicePlatform != null &&
                    this.DevicePlatform.Equals(input.DevicePlatform))
                ) && 
                (
                    this.DeviceManufacturer == input.DeviceManufacturer ||
                    (this.DeviceManufacturer != null &&
                    this.DeviceManufacturer.Equals(input.DeviceManufacturer))
                ) && 
                (
                    this.DeviceModel == input.DeviceModel ||
                    (this.DeviceModel != null &&
                    this.DeviceModel.Equals(input.DeviceModel))
                ) && 
                (
                    this.DeviceOsName == input.DeviceOsName ||
                    (this.DeviceOsName != null &&
                    this.DeviceOsName.Equals(input.DeviceOsName))
                ) && 
                (
                    this.DeviceOsVersion == input.DeviceOsVersion ||
                    (this.DeviceOsVersion != null &&
                    this.DeviceOsVersion.Equals(input.DeviceOsVersion))
                ) && 
                (
                    this.ConnectionCarrier == input.ConnectionCarrier ||
                    (this.ConnectionCarrier != null &&
                    this.ConnectionCarrier.Equals(input.ConnectionCarrier))
                ) && 
                (
                    this.TraitsLocale == input.TraitsLocale ||
                    (this.TraitsLocale != null &&
                    this.TraitsLocale.Equals(input.TraitsLocale))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Without this block, a project compiled with overflow checking would throw
            // OverflowException once the repeated multiply-by-59 exceeds the int range.
            unchecked // Overflow is fine, just wrap
            {
                // Seed for the fold: each included property multiplies the running value by 59 and
                // adds that string's hash, so with only AppProductName set to a string hashing to
                // h the result is 41 * 59 + h = 2419 + h.
                int hashCode = 41;
                // Null properties are skipped instead of contributing a fixed value, which stays
                // consistent with Equals, where two nulls compare equal and so add nothing on
                // either side.
                if (this.AppProductName != null)
                    hashCode = (hashCode * 59) + this.AppProductName.GetHashCode();
                if (this.AppClientApp != null)
                    hashCode = (hashCode * 59) + this.AppClientApp.GetHashCode();
                if (this.AppBuild != null)
                    hashCode = (hashCode * 59) + this.AppBuild.GetHashCode();
                if (this.AppLanguageCode != null)
                    hashCode = (hashCode * 59) + this.AppLanguageCode.GetHashCode();
                // Because the running value is multiplied before each addition, the fold is
                // order-sensitive: moving the same strings between AppBuild and DeviceDeviceId
                // generally changes the result, matching Equals, which compares property against
                // same-named property.
                if (this.DeviceDeviceId != null)
                    hashCode = (hashCode * 59) + this.DeviceDeviceId.GetHashCode();
                if (this.DevicePlatform != null)
                    hashCode = (hashCode * 59) + this.DevicePlatform.GetHashCode();
                if (this.DeviceManufacturer != null)
                    hashCode = (hashCode * 59) + this.DeviceManufacturer.GetHashCode();
                if (this.DeviceModel != null)
                    hashCode = (hashCode * 59) + this.DeviceModel.GetHashCode();
                if (this.DeviceOsName != null)
                    hashCode = (hashCode * 59) + this.DeviceOsName.GetHashCode();
                if (this.DeviceOsVersion != null)
                    hashCode = (hashCode * 59) + this.DeviceOsVersion.GetHashCode();
                if (this.ConnectionCarrier != null)
                    hashCode = (hashCode * 59) + this.ConnectionCarrier.GetHashCode();
                if (this.TraitsLocale != null)
                    hashCode = (hashCode * 59) + this.TraitsLocale.GetHashCode();
                // Every property has a public setter, so the returned hash changes whenever an
                // included property is set; an instance, or a BatchLogData holding it, used as a
                // key in a dictionary or hash set must not be modified while stored, or lookups
                // will miss it.
                return hashCode;
            }
        }
    }
}
