/*
 * A last-in, first-out list whose top is its last element. Pop and Peek return default(T) on an
 * empty stack instead of throwing, and Remove(0) takes out the bottom, oldest item.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class MyStack<T>
{
    private List<T> items = new List<T>();

    public void Push(T item)
    {
        items.Add(item);
    }

    public T Pop()
    {
        if (items.Count > 0)
        {
            T returnItem = items[items.Count - 1];
            items.RemoveAt(items.Count - 1);
            return returnItem;
        }
        return default(T);
    }

    public T Peek()
    {
        if (items.Count > 0)
        {
            return items[items.Count - 1];
        }
        return default(T);
    }

    /// <summary>
    /// Any valid index is accepted; position 0 is the bottom.
    /// </summary>
    public void Remove(int itemAtPosition)
    {
        items.RemoveAt(itemAtPosition);
    }

    public int Count()
    {
        return items.Count();
    }
    
    public void Clear()
    {
        items.Clear();
    }
}
