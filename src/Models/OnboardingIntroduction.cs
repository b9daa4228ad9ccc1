/*
 * Holds a single onboarding action as an enum that is excluded from the contract. The serialized
 * form therefore consists only of ActionTypeString, which writes the member name and parses it
 * back, throwing FormatException on bad text.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    [DataContract]
    public class OnboardingIntroduction
    {
        [IgnoreDataMember]
        public OnboardingIntroductionActionTypes ActionType { get { return _ActionType; } set { _ActionType = value; } }
        private OnboardingIntroductionActionTypes _ActionType;
        [DataMember]
        public string ActionTypeString 
        { 
            get
            {
                return this.ActionType.ToString();
            }
            set
            {
                OnboardingIntroductionActionTypes outEnum;
                // Because this is the sole data member, a rejected value here fails the whole
                // object's assignment path rather than just one field.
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
