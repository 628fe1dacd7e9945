/*
 * Holds constant strings for the UI: the product name, a value of "None", help page address
 * templates that each have one {0} placeholder, and a registry key path with an executable file
 * name.
 */
namespace Intuit.Applications.TIPUI
{
  internal sealed class UIConst
  {
    internal const string PRODUCT_NAME = "Pre-Import Review";
    internal const string ISSUER_LINK_TO_PRIOR = "None";
    internal const string MORE_HELP_URL = "http://help.example/taximport/{0}/TIPMoreHelp";
    internal const string HOW_DO_I_AVOID_DUP_FORMS_URL = "http://help.example/taximport/{0}/TIPDuplicateForms";
    internal const string GIVE_FEEDBACK_URL = "http://help.example/taximport/{0}/TIPGiveFeedback";
    internal const string LEARN_MORE_1099B = "http://help.example/taximport/{0}/TIP1099BLearnMore";
    internal const string ADOBE_READER_REG_KEY = @"SOFTWARE\Classes\acrobat\shell\open\command";
    internal const string ADOBE_APP_NAME = "acrord32.exe";
  }
}
