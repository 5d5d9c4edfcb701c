/*
 * Builds, but does not throw, the exceptions that the surrounding scripting code reports when a
 * drive parameter write, attribute change, telegram edit or similar request fails. Every method
 * returns a new ConfigOpennessUserException with the same service id and message id, so two
 * failures differ only in their English text. The text is either a fixed constant, a constant
 * filled in by string.Format, or caller text, and it is wrapped by
 * MultilingualTextFactory.CreateStringBased except in two methods. The class keeps no state beyond
 * its constants, so its methods can be called in any order and from any caller; the caller decides
 * whether and when to throw the result.
 */
using Siemens.Automation.Basics;
using Siemens.Simatic.HwConfiguration.Basics.Services.Openness;

namespace Siemens.MC.Drives.Common.Openness
{
    /// <summary>
    /// Holds only constants and static factory methods. Adding a new failure usually means one new
    /// message constant plus one method in the same pattern, keeping the shared service and message
    /// ids.
    /// </summary>
    public static class ExceptionFactory
    {
        /// <summary>
        /// Shared by every exception built here. Code that catches these exceptions cannot tell
        /// causes apart by this id and must rely on the message text or on which method built it.
        /// </summary>
        private const string s_ServiceId = "HwcnScriptingCommandTargetFeedback";
        /// <summary>
        /// Used for all failures, including telegram, service and reset failures that have nothing
        /// to do with setting an attribute, so it does not identify the specific cause.
        /// </summary>
        private const string s_MessageId = "FeedbackMsgOpnsErrorSetAttribute";
        /// <summary>
        /// Templates of this group take the parameter name as {0} and the drive object identifier
        /// as {1}; the matching methods pass their arguments in exactly that order, so swapping
        /// them swaps the two values in the text.
        /// </summary>
        private const string s_ReadonlyMessage = "Write failure! {0} on {1} as read-only parameter cannot be written";
        private const string s_HeaderParamMessage = "Write failure! {0} on {1} as header parameter cannot be written";
        private const string s_DinamicLockingMessage = "Write failure! {0} on {1} as dinamic locked parameter cannot be written";
        /// <summary>
        /// Takes four values: parameter name, drive object identifier, then minimum and maximum.
        /// The bounds arrive as strings, so the caller controls their number format and units.
        /// </summary>
        private const string s_OutOfRangeMessage = "Write failure! The given value of {0} on {1} is not in the permissible range of {2}..{3}";
        private const string s_ConversionNotSupportedMessage = "Write failure! The conversion is not supported for the given value of {0} on {1}";
        private const string s_NotValidMessage = "Write failure! The given value of {0} on {1} contains at least one illegal character";
        /// <summary>
        /// Only {0} is filled, with the parameter name; the comma before "is" is part of the output
        /// text.
        /// </summary>
        private const string s_NotConnectableToBico = "The given parameter {0}, is not a valid BiCo source";
        private const string s_BicoNotOnTheSameDevice = "The BiCo value is invalid! The BiCo parameter to be connected should be under the same device!";
        /// <summary>
        /// {0} is filled with the rejected value exactly as the caller formatted it.
        /// </summary>
        private const string s_NotValidBicoValue = "The BiCo value {0}, is invalid! Only 0, 1 or a DriveParameter is acceptable as a BiCo sink value";
        private const string s_OnlineParameterWritingInOffline = "The online value of parameter {0}, couldn't be written in offline mode";
        /// <summary>
        /// This and the other constants without placeholders are still passed through string.Format
        /// with no arguments. That returns the text unchanged only while it contains no braces;
        /// adding a "{" or "}" to such a constant would make string.Format throw FormatException
        /// instead of returning an exception.
        /// </summary>
        private const string s_ParameterGeneralWriteFailure = "The parameter couldn't be written";
        private const string s_DriveObjectFacadeNullReference = "Internal problem occured! A reference  has no value!";
        private const string s_ListsSizeNotEqual = "Size of the lists are not equal.";
        private const string s_CommandNotAvailable = "The command parameter is <= 1";
        private const string s_NotSupportedTelegram = "Not supported telegram";
        private const string s_NotSupportedInOnlineState = "This action is not supported in online state.";
        /// <summary>
        /// {0} receives whatever string the caller passes to CreateSetAttributeErrorException,
        /// which the method calls errorMsg.
        /// </summary>
        private const string s_SetAttributeError = "An error occurred while setting the attribute {0}.";
        private const string s_AttributeOutOfRange = "The given value {0} of the {1} attribute is out of range";
        private const string s_NotSupportedAttribute = "The requested attribute is not supported: {0}.";
        private const string s_ServiceNotAvailable = "Could not load Serivce Dlc!";
        private const string s_SupplementaryTelegramError = "Supplementary telegram error!";
        private const string s_SafetyTelegramError = "Safety telegram error!";
        private const string s_TorqueTelegramError = "Torque telegram error!";
        private const string s_MainTelegramError = "Main telegram error!";
        private const string s_AdditionalTelegramError = "Additional telegram error!";
        private const string s_PkwChannelError = "PKW channel error!";
        private const string s_NoPMAddedError = "There is no PowerModule added to the device"; 
        private const string s_WhitelistCreationError = "An internal error has occured.";
        private const string s_InvalidMethodParameter = "Method was called with invalid parameter.";
        private const string s_TelegramsAreNotSupported = "Telegrams are not supported on this DriveObject";
        private const string s_TelegramAddtionalBothChannelSizeIsZero = "Both channel sizes cannot be zero.";
        private const string s_TelegramAddtionalAlreadyExists = "An Additional telegram already exists on this DriveObject.";
        private const string s_TelegramSupplementaryAlreadyExists = "A supplementary telegram already exists on this DriveObject.";
        private const string s_TelegramSafetyAlreadyExists = "A safety telegram already exists on this DriveObject.";
        private const string s_TelegramTorqueAlreadyExists = "A torque telegram already exists on this DriveObject.";
        /// <summary>
        /// {0} receives the channel name given by the caller, for example "Send" gives "Send
        /// channel size is out of range."
        /// </summary>
        private const string s_TelegramSizeIsOutOfRange = "{0} channel size is out of range.";
        /// <summary>
        /// {0} receives an int from CreateTelegramAlreadySetException; the spaces inside the
        /// parentheses are part of the output.
        /// </summary>
        private const string s_TelegramAlreadySet = "The telegram ( {0} ) is already set.";
        private const string s_TelegramIsNotSupportedOnThisDriveObject = "Telegram ({0}) is not supported on this DriveObject.";
        private const string s_TelegramCouldNotBeFound = "The requested telegram could not be found.";
        private const string s_MainTelegramRemoveError = "Main telegram can not be deleted";
        private const string s_NullArgumentError = "Argument {0} has no value.";
        private const string s_InvalidArgumentValueError = "Argument {0} has invalid value.";
        /// <summary>
        /// Unlike almost all other constants, this one and the next are handed to the exception
        /// constructor as plain strings, not through MultilingualTextFactory.
        /// </summary>
        private const string s_CreateNotImplementedActionOnThisDriveException = "This action is currently not implemented on this drive.";
        private const string s_CreateInvalidActionOnThisDriveException = "This action is not exsist on this drive. Please use PlugNew to create the motor first.";
        private const string s_InvalidDeviceTypeError = "The configuration is not projectable to this Device type.";
        private const string s_ConfigurationEntryValueNull = "The value of ConfigurationEntry cannot be null.";
        /// <summary>
        /// {0} is filled with the argument CreatesMethodParameterValueIsNullException calls
        /// errorMsg, so callers should pass the name of the value, not a full sentence.
        /// </summary>
        private const string s_MethodParameterValueIsNull = "The {0} cannot be null";
        private const string s_InvalidValue = "The entered value for {0} is not valid. It either contains invalid characters or the value is out of the allowed bounds.";
        private const string s_ReadOnlyAttribute = "The attribute {0} cannot be written because it is read-only.";
        private const string s_FactoryResetFailed = "Factory reset has failed on the drive.";
        private const string s_SaveParametrizationFailed = "Save parametrization has failed on the drive.";
        /// <summary>
        /// {0} receives the argument that CreateInvalidDriveObjectTypeException calls
        /// attributeName, so the text reads as the type being used on that item.
        /// </summary>
        private const string s_InvalidDriveObjectType = "Invalid DriveObjectType was used on {0}. Please call GetPossibleDriveObjectType function first.";

        /// <summary>
        /// Like every method here, this returns a fresh exception object on each call; nothing is
        /// thrown until the caller writes throw.
        /// </summary>
        public static RecoverableException CreateTelegramAddtionalBothChannelSizeIsZeroException()
        {
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(s_TelegramAddtionalBothChannelSizeIsZero));
        }

        public static RecoverableException CreateTelegramAddtionalAlreadyExistsException()
        {
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(s_TelegramAddtionalAlreadyExists));
        }

        public static RecoverableException CreateTelegramSupplementaryAlreadyExistsException()
        {
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(s_TelegramSupplementaryAlreadyExists));
        }

        public static RecoverableException CreateTelegramSafetyAlreadyExistsException()
        {
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(s_TelegramSafetyAlreadyExists));
        }

        public static RecoverableException CreateTelegramTorqueAlreadyExistsException()
        {
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(s_TelegramTorqueAlreadyExists));
        }

        /// <summary>
        /// Fixed text with no detail about which telegram was requested; callers that need the
        /// number must build their own message through CreateFreeTextException.
        /// </summary>
        public static RecoverableException CreateTelegramCouldNotBeFoundException()
        {
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(s_TelegramCouldNotBeFound));
        }

        public static RecoverableException CreateNotSupportedInOnlineStateException()
        {
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(s_NotSupportedInOnlineState));
        }

        public static RecoverableException CreateTelegramsAreNotSupportedException()
        {
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(s_TelegramsAreNotSupported));
        }

        /// <summary>
        /// The caller's message is wrapped as it is, without string.Format, so braces in it are
        /// kept literally and cannot cause a FormatException.
        /// </summary>
        public static RecoverableException CreateFreeTextException(string message)
        {
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// Example: channelName "Receive" is traced into {0}, giving "Receive channel size is out
        /// of range." A null channelName is formatted as empty text, giving " channel size is out
        /// of range."
        /// </summary>
        public static RecoverableException CreateTelegramSizeIsOutOfRangeException(string channelName)
        {
            var message = string.Format(s_TelegramSizeIsOutOfRange, channelName);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// The int is formatted with the current culture's default integer format, so
        /// telegramNumber 3 gives "The telegram ( 3 ) is already set."
        /// </summary>
        public static RecoverableException CreateTelegramAlreadySetException(int telegramNumber)
        {
            var message = string.Format(s_TelegramAlreadySet, telegramNumber);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// Takes the telegram number as a string, unlike CreateTelegramAlreadySetException, so the
        /// caller decides how the number is shown.
        /// </summary>
        public static RecoverableException CreateTelegramIsNotSupportedOnThisDriveObjectException(string telegramNumber)
        {
            var message = string.Format(s_TelegramIsNotSupportedOnThisDriveObject, telegramNumber);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }


        /// <summary>
        /// Example: parameterName "p10" and driveObjectIdentifier "DO1" give "Write failure! p10 on
        /// DO1 as read-only parameter cannot be written".
        /// </summary>
        public static RecoverableException CreateParameterReadonlyException(string parameterName, string driveObjectIdentifier)
        {
            var message = string.Format(s_ReadonlyMessage, parameterName, driveObjectIdentifier);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        public static RecoverableException CreateParameterHeaderException(string parameterName, string driveObjectIdentifier)
        {
            var message = string.Format(s_HeaderParamMessage, parameterName, driveObjectIdentifier);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        public static RecoverableException CreateParameterDinamicLockedException(string parameterName, string driveObjectIdentifier)
        {
            var message = string.Format(s_DinamicLockingMessage, parameterName, driveObjectIdentifier);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// Example: "p10", "DO1", "0" and "100" fill the four slots in order, giving "Write
        /// failure! The given value of p10 on DO1 is not in the permissible range of 0..100".
        /// </summary>
        public static RecoverableException CreateParameterValueOutOfRangeException(string parameterName, string driveObjectIdentifier, string minValue, string maxValue)
        {
            var message = string.Format(s_OutOfRangeMessage, parameterName, driveObjectIdentifier, minValue, maxValue);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        public static RecoverableException CreateParameterValueConversionNotSupportedException(string parameterName, string driveObjectIdentifier)
        {
            var message = string.Format(s_ConversionNotSupportedMessage, parameterName, driveObjectIdentifier);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        public static RecoverableException CreateParameterValueNotValidException(string parameterName, string driveObjectIdentifier)
        {
            var message = string.Format(s_NotValidMessage, parameterName, driveObjectIdentifier);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// Only the parameter name is used; no drive object identifier appears in this message.
        /// </summary>
        public static RecoverableException CreateParameterNotConnectableToBicoException(string parameterName)
        {
            var message = string.Format(s_NotConnectableToBico, parameterName);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// The value string is inserted unchanged, so an empty string leaves "The BiCo value , is
        /// invalid!" at the start of the text.
        /// </summary>
        public static RecoverableException CreateNotValidBicoValueException(string value)
        {
            var message = string.Format(s_NotValidBicoValue, value);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// Uses the constant through string.Format without arguments, which yields the constant
        /// text itself as long as it has no braces.
        /// </summary>
        public static RecoverableException CreateParameterGeneralWriteFailureException()
        {
            var message = string.Format(s_ParameterGeneralWriteFailure);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// errorMsg lands in the attribute-name slot, so passing "Speed" gives "An error occurred
        /// while setting the attribute Speed."
        /// </summary>
        public static RecoverableException CreateSetAttributeErrorException(string errorMsg)
        {
            var message = string.Format(s_SetAttributeError, errorMsg);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// The argument is appended after the colon, so "Mode" gives "The requested attribute is
        /// not supported: Mode."
        /// </summary>
        public static RecoverableException CreateNotSupportedAttributeErrorException(string errorMsg)
        {
            var message = string.Format(s_NotSupportedAttribute, errorMsg);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// The message carries no name of the missing reference, so callers learn only that some
        /// internal reference was null.
        /// </summary>
        public static RecoverableException CreateDriveObjectNullReferenceException()
        {
            var message = string.Format(s_DriveObjectFacadeNullReference);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        public static RecoverableException CreateNotEqualSizeOfListsException()
        {
            var message = string.Format(s_ListsSizeNotEqual);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// The message states the rejected condition itself, a command parameter of 1 or less; the
        /// method takes no value, so the actual number does not appear.
        /// </summary>
        public static RecoverableException CreateCommandParameterNotAvailableException()
        {
            var message = string.Format(s_CommandNotAvailable);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        public static RecoverableException CreateNotSupportedTelegramException()
        {
            var message = string.Format(s_NotSupportedTelegram);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        public static RecoverableException CreateNotAvailableServiceException()
        {
            var message = string.Format(s_ServiceNotAvailable);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// Plain variant with only the fixed header; the overload below adds caller text.
        /// </summary>
        public static RecoverableException CreateSupplementaryTelegramException()
        {
            var message = string.Format(s_SupplementaryTelegramError);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// The caller text is appended directly with no separator: additionalMessage " Size 4"
        /// gives "Supplementary telegram error! Size 4", while "Size 4" gives "Supplementary
        /// telegram error!Size 4". A null additionalMessage leaves just the header, since string
        /// concatenation treats null as empty.
        /// </summary>
        public static RecoverableException CreateSupplementaryTelegramException(string additionalMessage)
        {
            var message = string.Format(s_SupplementaryTelegramError);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message + additionalMessage));
        }

        public static RecoverableException CreateSafetyTelegramException()
        {
            var message = string.Format(s_SafetyTelegramError);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        public static RecoverableException CreateTorqueTelegramException()
        {
            var message = string.Format(s_TorqueTelegramError);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        public static RecoverableException CreateMainTelegramErrorException()
        {
            var message = string.Format(s_MainTelegramError);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// Uses the constant directly instead of string.Format; the resulting text is the same as
        /// in the formatted variants.
        /// </summary>
        public static RecoverableException CreateAdditionalTelegramErrorException()
        {
            var message = s_AdditionalTelegramError;
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// Message used when removal of the main telegram is refused; the method takes no telegram
        /// number.
        /// </summary>
        public static RecoverableException CreateMainTelegramRemoveException()
        {
            var message = string.Format(s_MainTelegramRemoveError);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// Same fixed-text pattern as the telegram errors above, with no channel details.
        /// </summary>
        public static RecoverableException CreatePkwChannelErrorException()
        {
            var message = string.Format(s_PkwChannelError);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// Reports a missing PowerModule with no device name in the text.
        /// </summary>
        public static RecoverableException CreateNoPowerModuleAddedException()
        {
            var message = string.Format(s_NoPMAddedError);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        public static RecoverableException CreateWhitelistCreationErrorException()
        {
            var message = string.Format(s_WhitelistCreationError);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// Declared as System.Exception rather than RecoverableException, although it builds the
        /// same exception type; callers holding the result see only the base type unless they cast.
        /// </summary>
        public static System.Exception CreateBicoParametersAreNotOnTheSameDevice()
        {
            var message = string.Format(s_BicoNotOnTheSameDevice);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// Also declared as System.Exception. {0} receives parameterName, giving for example "The
        /// online value of parameter p10, couldn't be written in offline mode".
        /// </summary>
        public static System.Exception CreateOnlineParameterWriteException(string parameterName)
        {
            var message = string.Format(s_OnlineParameterWritingInOffline, parameterName);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        public static RecoverableException CreateInvalidMethodParameterException()
        {
            var message = string.Format(s_InvalidMethodParameter);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// argument names the missing argument; a null argument is formatted as empty text, giving
        /// "Argument  has no value." with two spaces.
        /// </summary>
        public static RecoverableException CreateNullArgumentException(string argument)
        {
            var message = string.Format(s_NullArgumentError, argument);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// Same pattern as CreateNullArgumentException but for a value that is present and
        /// rejected.
        /// </summary>
        public static RecoverableException CreateInvalidArgumentValueException(string argument)
        {
            var message = string.Format(s_InvalidArgumentValueError, argument);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// Passes the raw constant string to the constructor instead of a MultilingualTextFactory
        /// result, so a different constructor overload is chosen here than in most other methods.
        /// </summary>
        public static RecoverableException CreateInvalidActionOnThisDriveException()
        {
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, s_CreateInvalidActionOnThisDriveException);
        }

        /// <summary>
        /// Same raw-string constructor path as CreateInvalidActionOnThisDriveException.
        /// </summary>
        public static RecoverableException CreateNotImplementedActionOnThisDriveException()
        {
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, s_CreateNotImplementedActionOnThisDriveException);
        }

        public static RecoverableException CreateInvalidDeviceTypeException()
        {
            var message = string.Format(s_InvalidDeviceTypeError);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// itemName fills {0}; the text covers both bad characters and out-of-bounds values, so it
        /// does not say which one happened.
        /// </summary>
        public static RecoverableException CreateInvalidValueException(string itemName)
        {
            var message = string.Format(s_InvalidValue, itemName);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        public static RecoverableException CreateInvalidConfigurationEntryValueException()
        {
            var message = string.Format(s_ConfigurationEntryValueNull);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// errorMsg fills {0}: "motor" gives "The motor cannot be null".
        /// </summary>
        public static RecoverableException CreatesMethodParameterValueIsNullException(string errorMsg)
        {
            var message = string.Format(s_MethodParameterValueIsNull, errorMsg);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// attributeName fills {0}, for example "Name" gives "The attribute Name cannot be written
        /// because it is read-only."
        /// </summary>
        public static RecoverableException CreateReadonlyAttributeException(string attributeName)
        {
            var message = string.Format(s_ReadOnlyAttribute, attributeName);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// attributeName fills the single slot, so "DO1" gives "Invalid DriveObjectType was used on
        /// DO1. Please call GetPossibleDriveObjectType function first."
        /// </summary>
        public static RecoverableException CreateInvalidDriveObjectTypeException(string attributeName)
        {
            var message = string.Format(s_InvalidDriveObjectType, attributeName);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// Argument order is value first, then attribute name: value "7" and attributeName "Mode"
        /// give "The given value 7 of the Mode attribute is out of range".
        /// </summary>
        public static RecoverableException CreateAttributeValueOutOfRangeException(string value, string attributeName)
        {
            var message = string.Format(s_AttributeOutOfRange, value, attributeName);
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(message));
        }

        /// <summary>
        /// Wraps the constant directly without string.Format; the text is fixed and gives no reason
        /// for the failed reset.
        /// </summary>
        public static RecoverableException CreateFactoryResetFailedException()
        {
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(s_FactoryResetFailed));
        }

        /// <summary>
        /// Same direct wrapping as CreateFactoryResetFailedException, for a failed save of the
        /// parametrization.
        /// </summary>
        public static RecoverableException CreateSaveParametrizationFailedException()
        {
            return new ConfigOpennessUserException(s_ServiceId, s_MessageId, MultilingualTextFactory.CreateStringBased(s_SaveParametrizationFailed));
        }


    }
}
