/*
 * A list of ints stored boxed in a private ArrayList, with an ArrayList-like API for adding,
 * searching, removing and reading ints. Most members forward to the inner list. Contains, IndexOf,
 * LastIndexOf, Remove, Equals and InsertRange instead loop through the int indexer, which unboxes
 * each element. Clone, GetRange and Synchronized build a new IntegerList and swap in a different
 * ArrayList. The indexer has no setter, so elements change only through the methods.
 */
using System;
using System.Collections;
using System.Text;

namespace JalteTia.Utilitarios.GoldParser.commons
{
	public class IntegerList
	{
        /// <summary>
        /// Holds boxed ints only, since each adding method takes int or an IntegerList; the
        /// indexer's cast relies on that.
        /// </summary>
        private ArrayList list;

        public IntegerList()
		{
            list = new ArrayList();
		}

/*******************************************************************/
        public int Add(int value) 
        {
            // Returns the index at which the value was added, as ArrayList.Add does.
            return list.Add(value);
        }

/*******************************************************************/
        public void Clear()
        {
            list.Clear();
        }

/*******************************************************************/
        public virtual object Clone()
        {
            IntegerList result = new IntegerList();
            // A shallow copy is enough because boxed ints are immutable; the clone shares nothing
            // mutable with this list.
            result.list = (ArrayList)list.Clone();
            return result;
        }

/*******************************************************************/
        public bool Contains(int value)
        {
            for (int index = 0; index < list.Count; ++index)
            {
                if (this[index] == value) return true;
            }
            
            return false;
        }

/*******************************************************************/
        public void CopyTo(Array array)
        {
            list.CopyTo(array);
        }

/*******************************************************************/
        public void CopyTo(Array array, int arrayIndex)
        {
            list.CopyTo(array, arrayIndex);
        }

/*******************************************************************/
        public void CopyTo(int index, Array array, int arrayIndex, int count)
        {
            list.CopyTo(index, array, arrayIndex, count);
        }

/*******************************************************************/

        public override bool Equals(object obj)
        {
            // Lists are equal when they hold the same ints in the same order, e.g. [1,2] equals
            // [1,2] but not [2,1].
            if (!(obj is IntegerList)) return false;
            
            IntegerList other = (IntegerList)obj;
            
            if (!(other.Count == this.Count)) return false;

            for (int index = 0; index < list.Count; ++index)
            {
                if (!(this[index] == other[index])) return false;
            }

            return true;

        }

/*******************************************************************/

        public static bool Equals(Object objA, Object objB)
        {
            return objA.Equals(objB);
        }

/*******************************************************************/

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

        public IEnumerator GetEnumerator(int index, int count)
        {
            return list.GetEnumerator(index, count);
        }

/*******************************************************************/

        public override int GetHashCode()
        {
            if (list.Count == 0) return 0;
            // The hash uses the count and the first and last elements: [3, 9, 4] gives 3 * (3 + 4)
            // = 21. Lists that agree on those three values collide, and an empty list hashes to 0.
            return list.Count * (this[0] + this[list.Count - 1]).GetHashCode();
        }
  
/*******************************************************************/

        public IntegerList GetRange(int index, int count)
        {
            IntegerList result = new IntegerList();
            // ArrayList.GetRange returns a view, so the result shares storage with this list.
            // Structural changes to this list invalidate that view.
            result.list = list.GetRange(index, count);
            return result;
        }

/*******************************************************************/

        public int IndexOf(int value)
        {
            return IndexOf(value, 0, list.Count);
        }

        public int IndexOf(int value, int startIndex) 
        {
            // Searches from startIndex to the end, e.g. on 5 elements, startIndex 2 searches
            // positions 2 to 4.
            return IndexOf(value, startIndex, list.Count - startIndex);
        }

        public int IndexOf(int value, int startIndex, int count)
        {
            // startIndex may equal Count, so on an empty list IndexOf(value) searches an empty
            // window and returns -1.
            if (startIndex < 0 || startIndex > list.Count) 
                throw new ArgumentOutOfRangeException();

            if (count < 0) throw new ArgumentOutOfRangeException();

            // Rejects a window that runs past the end: on 5 elements, startIndex 3 with count 3
            // throws because 3 + 3 > 5.
            if (startIndex + count > list.Count) 
                throw new ArgumentOutOfRangeException();

            for (int pos = startIndex; pos < (startIndex + count); ++pos)
            {
                if (this[pos] == value) return pos;
            }

            return -1;
        }

/*******************************************************************/

        public void Insert(int index, int value)
        {
            list.Insert(index, value);
        }

        public void InsertRange(int index, IntegerList other)
        {
            for (int pos = 0; pos < other.Count; ++pos)
            {
                // Inserting each value at index + pos keeps other's order, e.g. inserting [7,8] at
                // 1 into [1,2] gives [1,7,8,2].
                list.Insert(index + pos, other[pos]);
            }
        }

/*******************************************************************/

        public int LastIndexOf(int value)
        {
            // Searches backward from the last element over the whole list.
            return LastIndexOf(value, list.Count - 1, list.Count);
        }

        public int LastIndexOf(int value, int startIndex)
        {
            // Searches backward from startIndex down to position 0.
            return LastIndexOf(value, startIndex, startIndex + 1);
        }
        
        public int LastIndexOf(int value, int startIndex, int count)
        {
            if (startIndex < 0 || !(startIndex < list.Count)) 
                throw new ArgumentOutOfRangeException();
            
            if (count < 0) throw new ArgumentOutOfRangeException();

            // The window runs from startIndex down to startIndex - count + 1 and must not go below
            // 0. E.g. startIndex 2 with count 3 checks positions 2, 1 and 0, while count 4 throws.
            if (startIndex - count < -1) throw new ArgumentOutOfRangeException();

            for (int pos = startIndex; pos > (startIndex - count); --pos)
            {
                if (this[pos] == value) return pos;
            }
            
            return -1;
        }

/*******************************************************************/

        public void Remove(int value)
        {
            // Removes only the first occurrence, and does nothing when the value is absent.
            for (int index = 0; index < list.Count; ++index) 
            {
                if (this[index] == value) 
				{
                    list.RemoveAt(index);
                    return;
                }
            }
        }

        public void RemoveAt(int index)
        {
            list.RemoveAt(index);
        }

        public void RemoveRange(int index, int count)
        {
            list.RemoveRange(index,count);
        }

/*******************************************************************/

        public static IntegerList Repeat(int value, int count)
        {
            IntegerList list = new IntegerList();

            // A count of zero or less yields an empty list.
            for (int index = 0; index < count; ++index)
            {
                list.Add(value);
            }

            return list;
        }

/*******************************************************************/

        public void Reverse()
        {
            list.Reverse();
        }

        public void Reverse(int index, int count)
        {
            list.Reverse(index, count);
        }

/*******************************************************************/

        public void SetRange(int index, IntegerList otherList)
        {
            // Overwrites elements from index onward with otherList's values; the inner ArrayList
            // throws if they would run past the end.
            list.SetRange(index, otherList.list);
        }

/*******************************************************************/

        public void Sort()
        {
            // The default comparison of boxed ints sorts in ascending numeric order.
            list.Sort();
        }

        public void Sort(IComparer comparer)
        {
            list.Sort(comparer);
        }

        public void Sort(int index, int count, IComparer comparer)
        {
            list.Sort(index, count, comparer);
        }

/*******************************************************************/

        public static IntegerList Synchronized(IntegerList list)
        {
            IntegerList result = new IntegerList();
            // Wraps this list's ArrayList in a synchronized wrapper, so both IntegerList objects
            // share the same elements.
            result.list = ArrayList.Synchronized(list.list);
            return result;
        }

/*******************************************************************/

        public override String ToString()
        {
            StringBuilder result = new StringBuilder();

            result.Append("[");

            // Formats the list as bracketed values separated by a comma and a space, e.g. [1, 2,
            // 3], or [] when empty.
            for (int index = 0; index < list.Count; ++index)
            {
                result.Append(this[index]);

                if (index < list.Count - 1) result.Append(", ");
            }

            result.Append("]");

            return result.ToString();
        }

/*******************************************************************/

        public void TrimToSize()
        {
            list.TrimToSize();
        }

/*******************************************************************/
/*******************************************************************/

        public int Capacity
        {
            get { return list.Capacity; }
        }

        public int Count
        {
            get { return list.Count; }
        }

        public bool IsFixedSize
        {
            get { return list.IsFixedSize; }
        }

        public bool IsReadOnly
        {
            get { return list.IsReadOnly; }
        }

        public bool IsSynchronized
        {
            get { return list.IsSynchronized; }
        }

        public int this[int index]
        {
            get
            {
                // Unboxes the stored element; an index out of range throws from the ArrayList.
                return (int)list[index];
            }
        }

        public Object SyncRoot
        {
            get { return list.SyncRoot; }
        }
		 

	}
}
