/*
 * Holds an ordered list of ZigBee nodes and offers lookups by IEEE address or by network address.
 * Both lookups scan every node, so each costs time proportional to Count. Add performs no
 * duplicate check; callers use the lookups before adding if they need unique nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sellezo.TelvaNix
{
    public  class ZigBeeNodeList
    {

        private List< ZigBeeNode  > _list = new List<ZigBeeNode>();

        public void Add(ZigBeeNode node)
        {
            _list.Add(node);
        }

        public void Clear()
        {
            _list.Clear();
        }

        /// <summary>
        /// Returns true at the first node whose IEEE address matches, and false for an empty list.
        /// </summary>
        public bool IsIeeeExist(UInt64 ie)
        {
            bool ret = false;
            for (int i = 0; i < _list.Count; i++)
            {
                if (_list[i].IeeeAddress == ie)
                {
                    ret = true;
                    break;
                }
            }


            return ret;
        }


        public bool IsNetworkAddressExist(ushort na)
        {
            bool ret = false;
            for (int i = 0; i < _list.Count; i++)
            {
                if (_list[i].NetworkAddress == na)
                {
                    ret = true;
                    break;
                }
            }


            return ret;
        }

        /// <summary>
        /// Read-only; out-of-range indexes, including negative ones, raise IndexOutOfRangeException
        /// before the underlying list is touched.
        /// </summary>
        public ZigBeeNode this[int index]
        {
            get
            {
                if ((index < 0) || (index >= _list.Count))
                {
                    throw new IndexOutOfRangeException("Индекс " + index +
                        " находится за пределами границ при обращении к объекту ZigBeeNodeList.");
                }
                else
                {
                    return _list[index];
                }
            }
        }

        /// <summary>
        /// Makes foreach work on this type. Adding or clearing during the loop causes the inner
        /// List enumerator to throw.
        /// </summary>
        public IEnumerator<ZigBeeNode> GetEnumerator()
        {
            foreach (ZigBeeNode z in _list)
            {
                yield return z;
            }

        }

        public int Count
        { 
            get
            {
                return _list.Count;
            }
 
        }   
        
        

    }
}
