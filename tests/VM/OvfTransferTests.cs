using System;
using System.Net;
using System.Net.Security;
using VpxClient.Ovf;
using VpxClient.Ovf.Export;
using Xunit;

namespace VpxClient.Tests.VM
{
    /// <summary>
    /// The disk transfers of an OVF export or deployment: the parser that follows an exported
    /// disk's stream, and the certificate check that lets a transfer reach its host.
    /// </summary>
    public class OvfTransferTests
    {
        [Fact]
        public void ADiskOfTwoTerabytesOrMoreKeepsItsWholeCapacity()
        {
            // A stream-optimized disk's header: magic, version 3, compressed and stream-optimized,
            // a capacity of 2^32 + 128 sectors, grains of 128 sectors, one sector of overhead.
            byte[] header = new byte[512];
            BitConverter.GetBytes(0x564D444BU).CopyTo(header, 0x00);
            BitConverter.GetBytes(3U).CopyTo(header, 0x04);
            BitConverter.GetBytes(0x30000U).CopyTo(header, 0x08);
            BitConverter.GetBytes(0x100000080UL).CopyTo(header, 0x0C);
            BitConverter.GetBytes(128UL).CopyTo(header, 0x14);
            BitConverter.GetBytes(1UL).CopyTo(header, 0x40);

            var parser = new VmdkParser();
            parser.ParseBytes(header, 0, header.Length);
            Assert.True(parser.HeaderParsed);
            Assert.Equal(0x100000080L * 512, parser.Capacity);
        }

        [Fact]
        public void ATransferLeavesOtherServersValidCertificatesAccepted()
        {
            // As an export accepts its disk's host for the time it reads the disk.
            using (new HttpNfcAccepter.ConnectionInfo("https://host-01.lab.test/nfc/52a1/disk-0.vmdk", "AA:BB:CC", "host-31", "datastore-1"))
            {
            }
            Assert.True(ServicePointManager.ServerCertificateValidationCallback(new object(), null, null, SslPolicyErrors.None));
            Assert.False(ServicePointManager.ServerCertificateValidationCallback(new object(), null, null, SslPolicyErrors.RemoteCertificateChainErrors));
        }
    }
}
