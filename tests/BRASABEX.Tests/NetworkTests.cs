/*
 * Checks two shared engine pieces: CBuffer must read values back in the order and formats they
 * were written, and refuse cut-short or oversized strings, while the static EventManager must
 * apply listener changes made during a broadcast only to later broadcasts.
 */
using System;
using BRASABEX.Engine.Common;
using Xunit;

namespace BRASABEX.Tests
{
    public class NetworkTests
    {
        [Fact]
        public void BufferReadsBackWhatWasWrittenInOrder()
        {
            var buf = new CBuffer(16);
            buf.Write((ushort)513);
            buf.Write(-7);
            buf.Write("héllo");
            buf.WriteWString("wide");
            buf.Write(2.5f);
            int at = 0;
            Assert.True(buf.TryGet(out ushort u, ref at));
            Assert.True(buf.TryGet(out int i, ref at));
            Assert.True(buf.TryGet(out string s, ref at));
            Assert.True(buf.TryGetWString(out string w, ref at));
            Assert.True(buf.TryGet(out float f, ref at));
            Assert.Equal((513, -7, "héllo", "wide", 2.5f), (u, i, s, w, f));
            // The read offset must land exactly on the written length, so no byte is left unread
            // or read twice.
            Assert.Equal(buf.DataLength, at);
        }

        [Fact]
        public void BufferRefusesAStringCutShortAndOverlongWrites()
        {
            var buf = new CBuffer(8);
            buf.Write((byte)5);
            buf.Write((byte)'a');
            int at = 0;
            // The leading 5 promises more bytes than the single one after it, so the read fails
            // and must leave the offset untouched.
            Assert.False(buf.TryGet(out string s, ref at));
            Assert.Equal(0, at);
            Assert.Throws<Exception>(() => buf.Write(new string('x', 256)));
        }

        [Fact]
        public void EventBusDefersListenersAddedDuringABroadcast()
        {
            var seen = new System.Collections.Generic.List<string>();
            Action<string> late = v => seen.Add("late " + v);
            Action<string> first = null;
            first = v =>
            {
                seen.Add("first " + v);
                EventManager.AddListener(EnumEventType.StartLoadScene, late);
                EventManager.RemoveListener(EnumEventType.StartLoadScene, first);
            };
            EventManager.AddListener(EnumEventType.StartLoadScene, first);
            EventManager.Broadcast(EnumEventType.StartLoadScene, "a");
            EventManager.Broadcast(EnumEventType.StartLoadScene, "b");
            // EventManager is static, so the test unhooks its leftover listener before other tests
            // run.
            EventManager.RemoveListener(EnumEventType.StartLoadScene, late);
            Assert.Equal(new[] { "first a", "late b" }, seen);
            // Registering a listener of another delegate shape on the same event type is refused.
            Assert.Throws<ArgumentException>(() => EventManager.AddListener(EnumEventType.StartLoadScene, () => { }));
        }
    }
}
