namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
  //Namespace documentation tag for sandcastle.
  internal class NamespaceDoc
  {

  }
}
