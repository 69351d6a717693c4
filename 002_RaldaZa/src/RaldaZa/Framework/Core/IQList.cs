/*
 * Extends the non-generic IList with an item type, an owner reference, a QObject-typed indexer, an
 * item swap and a highest-identifier lookup by property name.
 */
using System;
using System.Collections;

namespace RaldaZa.Framework.Core
{
    public interface IQList : IList
    {

        Type GetItemType();
        object GetOwner();
        void SetOwner(object owner);

        /// <summary>
        /// Hides the object indexer of IList; code that holds the list as IList still gets the
        /// object-typed one.
        /// </summary>
        new QObject this[int index] { get;set;}
        bool Exchange(int idx1, int idx2);
        int GetMaxIdent(string propname);
    }
}
