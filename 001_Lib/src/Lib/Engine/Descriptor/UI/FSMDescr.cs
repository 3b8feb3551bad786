/*
 * Interface descriptor subclass that adds no fields of its own.
 */
namespace Lib.Engine.Descriptor.UI
{
    public class FSMDescr : InterfaceDescr
    {
    }
}
