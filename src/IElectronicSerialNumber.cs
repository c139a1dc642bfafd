/*
 * Pairs an int key with a string value, one entry of GetMultiESN.
 */
namespace ObmeVia
{
  public interface IElectronicSerialNumber
  {
    int Key { get; }
    string Value { get; }
  }
}
