/*
 * Declares a generic contract whose one method returns a list of T.
 */
using System.Collections.Generic;

namespace DaltaNix.NetworkManagementInterface
{
    public interface IWMIObject<T>
    {
        IList<T> SelectAll();
    }
}
