namespace Intuit.Applications.PTI.Engine {
}
