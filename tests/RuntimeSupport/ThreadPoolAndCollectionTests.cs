/*
 * Exercises the runtime support worker pool and collection helpers only through what each call
 * returns or triggers. The pool test queues four sleeping items and tracks the highest number
 * running at once. It then schedules one delayed item with a completion callback and cancels a
 * second before it starts. Last, it waits for the pool to drop all of its idle threads. The
 * collection tests compare the cached arrays of list, dictionary and sorted-list wrappers before
 * and after changes, and cut sequences into chunks of a fixed size.
 */
namespace EvveVex.Tests.RuntimeSupport
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Threading;
    using EvveVex.Executive.RuntimeSupport;
    using Xunit;

    public class ThreadPoolAndCollectionTests
    {
        [Fact]
        public void CustomThreadPoolRunsQueuedAndDelayedWorkAndIdleThreadsTimeOut()
        {
            using (var pool = new CustomThreadPool("test pool", 0, 2, 300))
            {
                // running is changed with Interlocked, so each item sees its own count; maxRunning
                // is a read followed by a write, so it is updated under a lock on done.
                int running = 0, maxRunning = 0;
                // Each item signals once, so Wait returns only after all four have finished.
                var done = new CountdownEvent(4);
                for (int i = 0; i < 4; i++)
                {
                    pool.QueueWorkItem(_ =>
                    {
                        int now = Interlocked.Increment(ref running);
                        lock (done) maxRunning = Math.Max(maxRunning, now);
                        // The 100 ms sleep keeps each item busy long enough for another to start
                        // beside it, so with two threads maxRunning reaches 2.
                        Thread.Sleep(100);
                        Interlocked.Decrement(ref running);
                        done.Signal();
                    });
                }
                // Four 100 ms items on two threads take about 200 ms, so the 5000 ms limit is only
                // reached if items are lost or stuck.
                Assert.True(done.Wait(5000));
                // Four items queued at once use both threads.
                Assert.Equal(2, maxRunning);

                // The stopwatch starts before the delayed item is queued, so startedAfter covers
                // the whole 300 ms delay.
                var clock = Stopwatch.StartNew();
                long startedAfter = 0;
                object callbackState = null;
                var finished = new ManualResetEventSlim();
                // The lambda is cast to Action<string> and gets "x" from the object array; "state"
                // is the async state that the callback reads back through r.AsyncState.
                ICancelableAsyncResult delayed = pool.QueueWorkItemAfter((Action<string>)(s => startedAfter = clock.ElapsedMilliseconds), new object[] { "x" }, "state", r => { callbackState = r.AsyncState; finished.Set(); }, 300);
                bool cancelledRan = false;
                ICancelableAsyncResult cancelled = pool.QueueWorkItemAfter(_ => cancelledRan = true, (AsyncCallback)null, 100);
                // Cancel comes right after queueing, well inside the 100 ms delay, so the item has
                // not started and Cancel is expected to return true.
                Assert.True(cancelled.Cancel());

                Assert.True(finished.Wait(5000));
                // 290 rather than 300 leaves 10 ms of slack for timer granularity; the message
                // shows the measured value.
                Assert.True(startedAfter >= 290, startedAfter.ToString());
                Assert.Equal("state", callbackState);
                Assert.True(delayed.IsCompleted);
                // This is checked after the 300 ms item has finished, by which time the 100 ms
                // item would have run if the cancel had not held.
                Assert.False(cancelledRan);

                // No minimum: every idle thread ends after MaxIdleTime.
                Assert.True(TestSupport.WaitFor(() => pool.GetTotalThreads() == 0));
            }
        }

        [Fact]
        public void CachedCollectionsRebuildTheirArrayOnlyAfterAChange()
        {
            var list = new CachedList<string, object>();
            list.Add("a");
            list.AddRange(new[] { "c", "b" });
            object[] first = list.Array;
            Assert.Equal(new object[] { "a", "c", "b" }, first);
            // Same, not Equal: a second read with no change in between must return the very same
            // array instead of a rebuilt one.
            Assert.Same(first, list.Array);
            // Sort and RemoveAt each count as a change, so the next Array read must show the new
            // order or contents.
            list.Sort();
            Assert.Equal(new object[] { "a", "b", "c" }, list.Array);
            list.RemoveAt(0);
            Assert.Equal(new object[] { "b", "c" }, list.Array);

            var dictionary = new CachedDictionary<int, string, object>();
            dictionary.Add(1, "one");
            object[] values = dictionary.Array;
            Assert.Same(values, dictionary.Array);
            // A new key set through the indexer counts as a change, just like Add.
            dictionary[2] = "two";
            Assert.Equal(new object[] { "one", "two" }, dictionary.Array);
            dictionary.Remove(1);
            Assert.Equal(new object[] { "two" }, dictionary.Array);

            var sorted = new CachedSortedList<int, string, object>();
            sorted.Add(3, "three");
            sorted.Add(1, "one");
            // Keys were added as 3 then 1, but the array follows key order, giving "one", "three".
            Assert.Equal(new object[] { "one", "three" }, sorted.Array);
            sorted.Remove(1);
            Assert.Equal(new object[] { "three" }, sorted.Array);

            // Items that are not of the array type become null.
            Assert.Equal(new[] { "s", null }, ArrayConverter<object, string>.ToArray(new List<object> { "s", 5 }));
        }

        [Fact]
        public void CollectionTokenizerAndThrottledEnumeratorCutIntoChunks()
        {
            // Seven items in chunks of three give two full chunks and a last chunk with the one
            // item left over: {7}.
            var tokenizer = new CollectionTokenizer<int>(Enumerable.Range(1, 7).ToList(), 3);
            Assert.Equal(new[] { new[] { 1, 2, 3 }, new[] { 4, 5, 6 }, new[] { 7 } }, tokenizer.ToArray());
            var untyped = new List<object>();
            // The non-generic enumerator is walked as well, and it must yield the same three
            // chunks.
            foreach (object chunk in (System.Collections.IEnumerable)tokenizer)
                untyped.Add(chunk);
            Assert.Equal(3, untyped.Count);
            // A null source gives an empty sequence, not an exception.
            Assert.Empty(new CollectionTokenizer<int>(null, 3));

            // At most 4 items per callback across all input collections.
            var throttled = new ThrottledCollectionEnumerator<int>(4);
            throttled.AddCollection(new[] { 1, 2, 3 });
            throttled.AddCollection(new[] { 10, 11, 12, 13, 14 });
            var batches = new List<string>();
            // Each callback gets one entry per input collection, and a null entry (shown as -)
            // means that collection gave nothing in that batch. With a limit of 4, the first batch
            // takes 1,2,3 and 10, and the second takes 11 to 14.
            throttled.Enumerate(c => batches.Add(string.Join("|", Enumerable.Range(0, c.Count).Select(i => c[i] == null ? "-" : string.Join(",", c[i])))));
            Assert.Equal(new[] { "1,2,3|10", "-|11,12,13,14" }, batches);
        }
    }
}
