namespace EvveVex.Tests.StorageService
{
    using System;
    using EvveVex.Executive;
    using Xunit;

    /// <summary>
    /// The byte sizes the program passes to the storage service and to the disk actions.
    /// </summary>
    public class DataSizeTests
    {
        [Fact]
        public void ParsesSizesWithUnitsAndDividesThemAsThePoolCreationDoes()
        {
            Assert.Equal(20UL << 30, (ulong)new DataSize("20GB"));
            Assert.Equal(128UL << 20, (ulong)new DataSize(" 128 mb "));
            Assert.Equal(512UL, (ulong)new DataSize("512"));
            Assert.Equal(1536UL, (ulong)new DataSize("1.5KB"));
            Assert.Throws<FormatException>(() => new DataSize("20 GiB"));
            Assert.Throws<FormatException>(() => new DataSize(null));

            // A 128 MB chunk is 262,144 blocks of 512 bytes.
            var chunk = (DataSize)(128 << 20);
            var block = (DataSize)512;
            Assert.Equal(262144u, (uint)(chunk / block));
            Assert.True((DataSize)(chunk.Value + 1) > chunk);
            Assert.Equal("128MB", chunk.ToString());
            Assert.Throws<OverflowException>(() => (uint)new DataSize("4GB"));
        }
    }
}
