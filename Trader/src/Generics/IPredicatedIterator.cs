using System;
using System.Collections;
using System.Collections.Generic;

namespace Trader.Generics
{
    /// <summary>
    /// predicated iterator: iterate over an enumerable returning only values which meet the predicate,
    /// thereby implementing the design pattern "filter iterator"
    /// </summary>
    /// <typeparam name="T">any type</typeparam>
    public interface IPredicatedIterator<T> : IEnumerable<T>
    {
        /// <summary>
        /// filter applied to each value
        /// </summary>
        Predicate<T> Predicate { get; set; }
        /// <summary>
        /// start of range
        /// </summary>
        T CurrentStart { get; set; }
        /// <summary>
        /// walk through the enumerable
        /// </summary>
        IEnumerable<T> GetEnumerator(IEnumerable<T> enumerable);
        /// <summary>
        /// walk through the enumerable, starting at a particular count
        /// </summary>
        IEnumerable<T> GetEnumerator(IEnumerable<T> enumerable, int count);
        /// <summary>
        /// start walk at a particular count
        /// </summary>
        IEnumerable<T> GetEnumerator(int count);
    }
    /// <summary>
    /// predicated iterator providing backward or forward iterations based on the predicate
    /// </summary>
    /// <typeparam name="T">any type</typeparam>
    public interface IPredicatedReversibleIterator<T> : IPredicatedIterator<T>
    {
        /// <summary>
        /// reverse walk starting at a particular count
        /// </summary>
        IEnumerable<T> GetEnumeratorReverse(int count);
        /// <summary>
        /// reverse walk
        /// </summary>
        IEnumerable<T> GetEnumeratorReverse();
        /// <summary>
        /// reverse walk through the enumerable, starting at a particular count
        /// </summary>
        IEnumerable<T> GetEnumeratorReverse(IEnumerable<T> enumerable, int count);
        /// <summary>
        /// reverse walk through the enumerable
        /// </summary>
        IEnumerable<T> GetEnumeratorReverse(IEnumerable<T> enumerable);
    }

}
