/*
 * Two levels: HIGH is 0 and LOW is 1, by declaration order.
 */
namespace Drarirel.Internal.Notify.Integration
{
    public enum Procedence
    {
        HIGH,
        LOW
    }
}
