/*
 * Wraps a BindingList so that adds, clears, counts and copies all run under one private lock.
 * Change events stay off except during Clear and NotifyListChanged, so producers can add items in
 * bulk and then push a single reset to bound views.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ElraTec
{
    public class ProtectedBindingList<T>
    {
        BindingList<T> m_list;
        object m_lock = new object();

        public ProtectedBindingList(BindingList<T> in_list)
        {
            m_list = in_list;
            // Items added through Add raise no per-item events; bound views only learn of them
            // when NotifyListChanged resets the bindings.
            m_list.RaiseListChangedEvents = false; // suspend raising list changed events
        }

        public IEnumerable<T> GetCopy()
        {
            lock (m_lock)
            {
                // ToList takes a snapshot under the lock, so callers can enumerate it while other
                // threads keep adding.
                return m_list.ToList();
            }
        }

        public void Clear()
        {
            lock (m_lock)
            {
                // Events are turned on just for this clear, so bound views see the emptied list
                // right away.
                m_list.RaiseListChangedEvents = true;
                m_list.Clear();
                m_list.RaiseListChangedEvents = false;
            }
        }

        public void NotifyListChanged()
        {
            lock (m_lock)
            {
                m_list.RaiseListChangedEvents = true;
                m_list.ResetBindings();
                m_list.RaiseListChangedEvents = false;
            }
        }

        public void Add(T in_item)
        {
            lock (m_lock)
            {
                m_list.Add(in_item);
            }
        }

        public int Count
        {
            get
            {
                lock (m_lock)
                {
                    return m_list.Count;
                }
            }
        }
    }
}
