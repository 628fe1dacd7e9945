/*
 * Keeps one shared service-proxy reference and one settings-proxy reference, each null until
 * assigned.
 */
using Intuit.Applications.ServiceProxy;

class zServiceProxy
{
    static IServiceProxy fpIServiceProxy = null;
    static ISettingsProxy fpISettingsProxy = null;
}
