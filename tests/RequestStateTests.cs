/*
 * Checks that RequestState's decoder rebuilds a two-byte UTF-8 character split between buffer
 * reads, and that its allDone event is the same object the CONTEXT holds.
 */
using System.IO;
using System.Text;
using System.Threading;
using ContentSecurity.AutoUpdate.AVG;
using LANDETRO.Common.AutoUpdate;
using Xunit;

public class RequestStateTests
{
    [Fact]
    public void ReadsCharacterSplitAcrossReadsAndReleasesContext()
    {
        CONTEXT context = new CONTEXT();
        context.allDone = new ManualResetEvent(false);
        RequestState state = new RequestState(ref context);
        // The last character takes bytes 1023 and 1024, across two reads.
        string text = new string('a', 1023) + "\u00e9";
        state.ResponseStream = new MemoryStream(Encoding.UTF8.GetBytes(text));
        char[] chars = new char[state.BufferRead.Length];
        int read;
        while ((read = state.ResponseStream.Read(state.BufferRead, 0, state.BufferRead.Length)) > 0)
        {
            // The decoder holds a trailing partial byte until the next call completes the
            // character.
            state.RequestData.Append(chars, 0, state.StreamDecode.GetChars(state.BufferRead, 0, read, chars, 0));
        }
        state.allDone.Set();

        Assert.Equal(text, state.RequestData.ToString());
        // WaitOne(0) tests without blocking and passes only if both fields reference one event.
        Assert.True(context.allDone.WaitOne(0));
    }
}
