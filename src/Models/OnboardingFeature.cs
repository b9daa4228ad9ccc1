/*
 * Pairs a feature name with an onboarding action. The action enum is left out of the contract and
 * serialized as its name through ActionTypeString, which throws FormatException when given null,
 * empty or unparseable text.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    [DataContract]
    public class OnboardingFeature
    {
        [DataMember]
        public string FeatureName { get { return _FeatureName; } set { _FeatureName = value; } }
        private string _FeatureName;

        [IgnoreDataMember]
        public OnboardingFeatureActionTypes ActionType { get { return _ActionType; } set { _ActionType = value; } }
        private OnboardingFeatureActionTypes _ActionType;
        [DataMember]
        public string ActionTypeString 
        { 
            get
            {
                return this.ActionType.ToString();
            }
            set
            {
                OnboardingFeatureActionTypes outEnum;
                // Case-sensitive match against the enum's member names, or a numeric string; the
                // assignment runs only when parsing succeeds.
                if (!String.IsNullOrEmpty(value) && Enum.TryParse(value, out outEnum))
                {
                    this.ActionType = outEnum;
                }
                else
                {
                    throw new FormatException(String.Format("Value format error: value={0}", value));
                }
            }
        } 
    }
}
