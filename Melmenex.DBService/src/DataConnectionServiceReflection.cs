#pragma warning disable 0162, 0219, 1591
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using grpc = global::Grpc.Core;

namespace Melmenex.DBService {
  /// <summary>
  /// Holds no state except the descriptor, so its static constructor is the only place where work
  /// happens, and a reader of Descriptor needs no other setup call.
  /// </summary>
  public static class DataConnectionServiceReflection {
    #region Descriptor
    /// <summary>
    /// Assigned only by the static constructor. Because the runtime finishes that constructor
    /// before the property can be read, a caller reading Descriptor does not see it unset. If the
    /// constructor throws, the type stays unusable, and every later access raises
    /// TypeInitializationException.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Returns the descriptor built from the embedded bytes. Through it, callers can look up
    /// message and enum descriptors by name or walk their fields at run time.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the cached instance without rebuilding it or checking it, so every caller gets the
      // same FileDescriptor object.
      get { return descriptor; }
    }

    /// <summary>
    /// The runtime runs this constructor once per application domain and guards it against
    /// concurrent first access, so no locking is needed here. The order is fixed: decode the bytes
    /// first, then build the descriptor, because FromGeneratedCode parses those bytes.
    /// </summary>
    static DataConnectionServiceReflection() {
      // string.Concat joins the fixed chunks in order before Convert.FromBase64String decodes
      // them. The chunks only make sense as one continuous base64 text. Reordering them, dropping
      // one or changing a character either makes FromBase64String throw FormatException or yields
      // bytes that no longer match the type table below. Either failure surfaces as a type
      // initialization error the first time the class is touched.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiJQcm90b3MvRGF0YUNvbm5lY3Rpb25TZXJ2aWNlLnByb3RvEg9EYXRhYmFz",
            "ZVNlcnZpY2UiZQoLQWN0aW9uUmVwbHkSNAoGc3RhdHVzGAEgASgOMiQuRGF0",
            "YWJhc2VTZXJ2aWNlLkdldFRhc2tSZXN1bHRTdGF0dXMSDwoHbWVzc2FnZRgC",
            "IAEoCRIPCgd0YXNrX2lkGAMgASgJIqUDChhEYXRhTW9kZWxUYXNrUmVzdWx0",
            "UmVwbHkSOwoNcmVzdWx0X3N0YXR1cxgBIAEoDjIkLkRhdGFiYXNlU2Vydmlj",
            "ZS5HZXRUYXNrUmVzdWx0U3RhdHVzEhYKDnJlc3VsdF9tZXNzYWdlGAIgASgJ",
            "Ei0KBnJlc3VsdBgDIAEoCzIdLkRhdGFiYXNlU2VydmljZS5EYXRhTW9kZWxE",
            "dG8SLgoHcmVzdWx0cxgEIAMoCzIdLkRhdGFiYXNlU2VydmljZS5EYXRhTW9k",
            "ZWxEdG8SOgoNY29sdW1uX3Jlc3VsdBgFIAEoCzIjLkRhdGFiYXNlU2Vydmlj",
            "ZS5EYXRhTW9kZWxDb2x1bW5EdG8SOwoOY29sdW1uX3Jlc3VsdHMYBiADKAsy",
            "Iy5EYXRhYmFzZVNlcnZpY2UuRGF0YU1vZGVsQ29sdW1uRHRvEj0KDmV4ZWN1",
            "dGVfcmVzdWx0GAcgASgLMiUuRGF0YWJhc2VTZXJ2aWNlLkRhdGFFeGVjdXRv",
            "clJlc3BvbnNlEgwKBGJ1c3kYCSABKAgSDwoHdGFza19pZBgKIAEoCSJVChFE",
            "YXRhTW9kZWxRdWVyeVJlcRIWCgluYW1lX2xpa2UYASABKAlIAIgBARIaChJk",
            "YXRhX2Nvbm5lY3Rpb25faWQYAiABKAlCDAoKX25hbWVfbGlrZSIUCgZHZXRS",
            "ZXESCgoCaWQYASABKAkijQEKC01vZGVsQWRkUmVxEhoKEmRhdGFfY29ubmVj",
            "dGlvbl9pZBgBIAEoCRIMCgRuYW1lGAIgASgJEiwKBHR5cGUYAyABKA4yHi5E",
            "YXRhYmFzZVNlcnZpY2UuRGF0YU1vZGVsVHlwZRIXCgpwcm9wZXJ0aWVzGAQg",
            "ASgJSACIAQFCDQoLX3Byb3BlcnRpZXMiUgoOTW9kZWxVcGRhdGVSZXESCgoC",
            "aWQYASABKAkSDAoEbmFtZRgCIAEoCRIXCgpwcm9wZXJ0aWVzGAQgASgJSACI",
            "AQFCDQoLX3Byb3BlcnRpZXMiFwoJRGVsZXRlUmVxEgoKAmlkGAEgASgJIjYK",
            "EkRlbGV0ZURhdGFNb2RlbFJlcRIKCgJpZBgBIAEoCRIUCgxkZWxldGVfdGFi",
            "bGUYAiABKAgiwwEKDERhdGFNb2RlbER0bxIKCgJpZBgBIAEoCRIMCgRuYW1l",
            "GAIgASgJEiwKBHR5cGUYAyABKA4yHi5EYXRhYmFzZVNlcnZpY2UuRGF0YU1v",
            "ZGVsVHlwZRIaChJkYXRhX2Nvbm5lY3Rpb25faWQYBCABKAkSFwoKcHJvcGVy",
            "dGllcxgFIAEoCUgAiAEBEhIKCmNyZWF0ZWRfYXQYBiABKAMSEwoLbW9kaWZp",
            "ZWRfYXQYByABKANCDQoLX3Byb3BlcnRpZXMiOwoURGF0YUV4ZWN1dG9yUmVz",
            "cG9uc2USEwoLc3RhdHVzX2NvZGUYASABKAUSDgoGUmVzdWx0GAIgASgJIpAB",
            "CgpFeGVjdXRlUmVxEgoKAmlkGAEgASgJEhoKEmRhdGFfY29ubmVjdGlvbl9p",
            "ZBgCIAEoCRILCgNzcWwYAyABKAkSLQoEdHlwZRgEIAEoDjIfLkRhdGFiYXNl",
            "U2VydmljZS5TcWxDb21tYW5kVHlwZRITCgZwYXJhbXMYBSABKAlIAIgBAUIJ",
            "CgdfcGFyYW1zIvcBChJEYXRhTW9kZWxDb2x1bW5EdG8SCgoCaWQYASABKAkS",
            "FQoNZGF0YV9tb2RlbF9pZBgCIAEoCRIMCgRuYW1lGAMgASgJEhYKDmlzX3By",
            "aW1hcnlfa2V5GAQgASgIEiwKCWRhdGFfdHlwZRgFIAEoDjIZLkRhdGFiYXNl",
            "U2VydmljZS5EYXRhVHlwZRIQCghudWxsYWJsZRgGIAEoCBIOCgZsZW5ndGgY",
            "ByABKAMSEQoJcHJlY2lzaW9uGAggASgFEg0KBXNjYWxlGAkgASgFEhcKCmVu",
            "dW1fdmFsdWUYCiABKAlIAIgBAUINCgtfZW51bV92YWx1ZSImCg1HZXRDb2x1",
            "bW5zUmVxEhUKDWRhdGFfbW9kZWxfaWQYASABKAki6AEKD0luc2VydENvbHVt",
            "blJlcRIVCg1kYXRhX21vZGVsX2lkGAEgASgJEgwKBG5hbWUYAiABKAkSFgoO",
            "aXNfcHJpbWFyeV9rZXkYAyABKAgSLAoJZGF0YV90eXBlGAQgASgOMhkuRGF0",
            "YWJhc2VTZXJ2aWNlLkRhdGFUeXBlEhAKCG51bGxhYmxlGAUgASgIEg4KBmxl",
            "bmd0aBgGIAEoAxIRCglwcmVjaXNpb24YByABKAUSDQoFc2NhbGUYCCABKAUS",
            "FwoKZW51bV92YWx1ZRgJIAEoCUgAiAEBQg0KC19lbnVtX3ZhbHVlIsUBCg9V",
            "cGRhdGVDb2x1bW5SZXESCgoCaWQYASABKAkSDAoEbmFtZRgCIAEoCRIsCglk",
            "YXRhX3R5cGUYAyABKA4yGS5EYXRhYmFzZVNlcnZpY2UuRGF0YVR5cGUSEAoI",
            "bnVsbGFibGUYBCABKAgSDgoGbGVuZ3RoGAUgASgDEhEKCXByZWNpc2lvbhgG",
            "IAEoBRINCgVzY2FsZRgHIAEoBRIXCgplbnVtX3ZhbHVlGAggASgJSACIAQFC",
            "DQoLX2VudW1fdmFsdWUiHQoPRGVsZXRlQ29sdW1uUmVxEgoKAmlkGAEgASgJ",
            "ItgBCgpHZXREYXRhUmVxEhUKDWRhdGFfbW9kZWxfaWQYASABKAkSGgoSZGF0",
            "YV9jb25uZWN0aW9uX2lkGAIgASgJEhIKCnRhYmxlX25hbWUYAyABKAkSNQoH",
            "ZmlsdGVycxgEIAMoCzIkLkRhdGFiYXNlU2VydmljZS5RdWVyeUNvbmRpdGlv",
            "bkdyb3VwEi0KBm9yZGVycxgFIAMoCzIdLkRhdGFiYXNlU2VydmljZS5RdWVy",
            "eU9yZGVyQnkSDgoGb2Zmc2V0GAYgASgFEg0KBWxpbWl0GAcgASgFIogBChNR",
            "dWVyeUNvbmRpdGlvbkdyb3VwEjwKD2xvZ2ljX2NvbmRpdGlvbhgBIAEoDjIj",
            "LkRhdGFiYXNlU2VydmljZS5Mb2dpY0NvbmRpdGlvblR5cGUSMwoKY29uZGl0",
            "aW9ucxgCIAMoCzIfLkRhdGFiYXNlU2VydmljZS5RdWVyeUNvbmRpdGlvbiK3",
            "AQoOUXVlcnlDb25kaXRpb24SEwoLY29sdW1uX25hbWUYASABKAkSPAoPbG9n",
            "aWNfY29uZGl0aW9uGAIgASgOMiMuRGF0YWJhc2VTZXJ2aWNlLkxvZ2ljQ29u",
            "ZGl0aW9uVHlwZRI0Cg1vcGVyYXRvcl90eXBlGAMgASgOMh0uRGF0YWJhc2VT",
            "ZXJ2aWNlLk9wZXJhdG9yVHlwZRISCgV2YWx1ZRgEIAEoCUgAiAEBQggKBl92",
            "YWx1ZSIxCgxRdWVyeU9yZGVyQnkSEwoLY29sdW1uX25hbWUYASABKAkSDAoE",
            "ZGVzYxgCIAEoCCKJAQoNSW5zZXJ0RGF0YVJlcRIVCg1kYXRhX21vZGVsX2lk",
            "GAEgASgJEhoKEmRhdGFfY29ubmVjdGlvbl9pZBgCIAEoCRISCgp0YWJsZV9u",
            "YW1lGAMgASgJEhMKBnBhcmFtcxgEIAEoCUgAiAEBEhEKCXJldHVybl9pZBgF",
            "IAEoCEIJCgdfcGFyYW1zIoQBCg1JbXBvcnREYXRhUmVxEhUKDWRhdGFfbW9k",
            "ZWxfaWQYASABKAkSGgoSZGF0YV9jb25uZWN0aW9uX2lkGAIgASgJEhIKCnRh",
            "YmxlX25hbWUYAyABKAkSGwoTZmlyc3Rfcm93X2FzX2hlYWRlchgEIAEoCBIP",
            "Cgdjb250ZW50GAUgASgMImYKDVVwZGF0ZURhdGFSZXESFQoNZGF0YV9tb2Rl",
            "bF9pZBgBIAEoCRIaChJkYXRhX2Nvbm5lY3Rpb25faWQYAiABKAkSEgoKdGFi",
            "bGVfbmFtZRgDIAEoCRIOCgZwYXJhbXMYBCABKAkiZAoNRGVsZXRlRGF0YVJl",
            "cRIVCg1kYXRhX21vZGVsX2lkGAEgASgJEhoKEmRhdGFfY29ubmVjdGlvbl9p",
            "ZBgCIAEoCRISCgp0YWJsZV9uYW1lGAMgASgJEgwKBGtleXMYBCABKAkiIwoQ",
            "R2V0VGFza1Jlc3VsdFJlcRIPCgd0YXNrX2lkGAEgASgJImwKFkNvbm5lY3Rp",
            "b25MaXN0UXVlcnlSZXESEQoJbmFtZV9saWtlGAEgASgJEgwKBG5hbWUYAiAB",
            "KAkSMQoEdHlwZRgDIAEoDjIjLkRhdGFiYXNlU2VydmljZS5EYXRhQ29ubmVj",
            "dGlvblR5cGUipQEKEENvbm5lY3Rpb25BZGRSZXESDAoEbmFtZRgBIAEoCRIx",
            "CgR0eXBlGAIgASgOMiMuRGF0YWJhc2VTZXJ2aWNlLkRhdGFDb25uZWN0aW9u",
            "VHlwZRIYCgtkZXNjcmlwdGlvbhgDIAEoCUgAiAEBEhcKCnByb3BlcnRpZXMY",
            "BCABKAlIAYgBAUIOCgxfZGVzY3JpcHRpb25CDQoLX3Byb3BlcnRpZXMigQEK",
            "E0Nvbm5lY3Rpb25VcGRhdGVSZXESCgoCaWQYASABKAkSDAoEbmFtZRgCIAEo",
            "CRIYCgtkZXNjcmlwdGlvbhgDIAEoCUgAiAEBEhcKCnByb3BlcnRpZXMYBCAB",
            "KAlIAYgBAUIOCgxfZGVzY3JpcHRpb25CDQoLX3Byb3BlcnRpZXMicQoVQ29u",
            "bmVjdGlvbk5hdmlnYXRlUmVxEgoKAmlkGAEgASgJEhYKCWl0ZW1fcGF0aBgC",
            "IAEoCUgAiAEBEhcKCnByb3BlcnRpZXMYAyABKAlIAYgBAUIMCgpfaXRlbV9w",
            "YXRoQg0KC19wcm9wZXJ0aWVzInoKEUNvbm5lY3Rpb25UZXN0UmVxEgoKAmlk",
            "GAEgASgJEjEKBFR5cGUYAiABKA4yIy5EYXRhYmFzZVNlcnZpY2UuRGF0YUNv",
            "bm5lY3Rpb25UeXBlEhcKCnByb3BlcnRpZXMYAyABKAlIAIgBAUINCgtfcHJv",
            "cGVydGllcyK7AgodRGF0YUNvbm5lY3Rpb25UYXNrUmVzdWx0UmVwbHkSOwoN",
            "cmVzdWx0X3N0YXR1cxgBIAEoDjIkLkRhdGFiYXNlU2VydmljZS5HZXRUYXNr",
            "UmVzdWx0U3RhdHVzEhYKDnJlc3VsdF9tZXNzYWdlGAIgASgJEjIKBnJlc3Vs",
            "dBgDIAEoCzIiLkRhdGFiYXNlU2VydmljZS5EYXRhQ29ubmVjdGlvbkR0bxIz",
            "CgdyZXN1bHRzGAQgAygLMiIuRGF0YWJhc2VTZXJ2aWNlLkRhdGFDb25uZWN0",
            "aW9uRHRvEj0KDmV4ZWN1dGVfcmVzdWx0GAUgASgLMiUuRGF0YWJhc2VTZXJ2",
            "aWNlLkRhdGFFeGVjdXRvclJlc3BvbnNlEgwKBGJ1c3kYBiABKAgSDwoHdGFz",
            "a19pZBgHIAEoCSLbAQoRRGF0YUNvbm5lY3Rpb25EdG8SCgoCaWQYASABKAkS",
            "DAoEbmFtZRgCIAEoCRIxCgR0eXBlGAMgASgOMiMuRGF0YWJhc2VTZXJ2aWNl",
            "LkRhdGFDb25uZWN0aW9uVHlwZRIYCgtkZXNjcmlwdGlvbhgEIAEoCUgAiAEB",
            "EhcKCnByb3BlcnRpZXMYBSABKAlIAYgBARISCgpjcmVhdGVkX2F0GAYgASgD",
            "EhMKC21vZGlmaWVkX2F0GAcgASgDQg4KDF9kZXNjcmlwdGlvbkINCgtfcHJv",
            "cGVydGllcyp/ChNHZXRUYXNrUmVzdWx0U3RhdHVzEiUKIUdFVF9UQVNLX1JF",
            "U1VMVF9TVEFUVVNfUFJPQ0VTU0lORxAAEh8KG0dFVF9UQVNLX1JFU1VMVF9T",
            "VEFUVVNfRE9ORRABEiAKHEdFVF9UQVNLX1JFU1VMVF9TVEFUVVNfRVJST1IQ",
            "AiooCg5TcWxDb21tYW5kVHlwZRILCgdDb21tYW5kEAASCQoFUXVlcnkQASpj",
            "CghEYXRhVHlwZRIKCgZTVFJJTkcQABILCgdJTlRFR0VSEAESCAoETE9ORxAC",
            "EgsKB0RFQ0lNQUwQAxIICgRCT09MEAQSDAoIREFURVRJTUUQBRIPCgtFTlVN",
            "RVJBVElPThAGKiUKEkxvZ2ljQ29uZGl0aW9uVHlwZRIHCgNBTkQQABIGCgJP",
            "UhABKtsBCgxPcGVyYXRvclR5cGUSBgoCSVMQABIKCgZJU19OT1QQARINCglM",
            "RVNTX1RIQU4QAhIZChVMRVNTX1RIQU5fT1JfRVFVQUxfVE8QAxIQCgxHUkVB",
            "VEVSX1RIQU4QBBIbChdHUkVBVEVSX1RIQU5fT1JfRVFVQUxUTxAFEgwKCENP",
            "TlRBSU5TEAYSFAoQRE9TRV9OT1RfQ09OVEFJThAHEg4KClNUQVJUX1dJVEgQ",
            "CBIMCghFTkRfV0lUSBAJEgsKB0lTX05VTEwQChIPCgtJU19OT1RfTlVMTBAL",
            "KmAKEkRhdGFDb25uZWN0aW9uVHlwZRIJCgVNeVNxbBAAEg0KCVNRTFNlcnZl",
            "chABEg4KClBvc3RncmVTUUwQAhIKCgZPcmFjbGUQAxILCgdNb25nb0RCEAQS",
            "BwoDREIyEAUqIwoNRGF0YU1vZGVsVHlwZRIJCgVUYWJsZRAAEgcKA1NxbBAB",
            "MpgGChhEYXRhQ29ubmVjdGlvblNlcnZpY2VBcGkSZAoNR2V0VGFza1Jlc3Vs",
            "dBIhLkRhdGFiYXNlU2VydmljZS5HZXRUYXNrUmVzdWx0UmVxGi4uRGF0YWJh",
            "c2VTZXJ2aWNlLkRhdGFDb25uZWN0aW9uVGFza1Jlc3VsdFJlcGx5IgASUAoF",
            "UXVlcnkSJy5EYXRhYmFzZVNlcnZpY2UuQ29ubmVjdGlvbkxpc3RRdWVyeVJl",
            "cRocLkRhdGFiYXNlU2VydmljZS5BY3Rpb25SZXBseSIAEj4KA0dldBIXLkRh",
            "dGFiYXNlU2VydmljZS5HZXRSZXEaHC5EYXRhYmFzZVNlcnZpY2UuQWN0aW9u",
            "UmVwbHkiABI/CgRPcGVuEhcuRGF0YWJhc2VTZXJ2aWNlLkdldFJlcRocLkRh",
            "dGFiYXNlU2VydmljZS5BY3Rpb25SZXBseSIAEkAKBUNsb3NlEhcuRGF0YWJh",
            "c2VTZXJ2aWNlLkdldFJlcRocLkRhdGFiYXNlU2VydmljZS5BY3Rpb25SZXBs",
            "eSIAEksKBkluc2VydBIhLkRhdGFiYXNlU2VydmljZS5Db25uZWN0aW9uQWRk",
            "UmVxGhwuRGF0YWJhc2VTZXJ2aWNlLkFjdGlvblJlcGx5IgASTgoGVXBkYXRl",
            "EiQuRGF0YWJhc2VTZXJ2aWNlLkNvbm5lY3Rpb25VcGRhdGVSZXEaHC5EYXRh",
            "YmFzZVNlcnZpY2UuQWN0aW9uUmVwbHkiABJECgZEZWxldGUSGi5EYXRhYmFz",
            "ZVNlcnZpY2UuRGVsZXRlUmVxGhwuRGF0YWJhc2VTZXJ2aWNlLkFjdGlvblJl",
            "cGx5IgASSgoEVGVzdBIiLkRhdGFiYXNlU2VydmljZS5Db25uZWN0aW9uVGVz",
            "dFJlcRocLkRhdGFiYXNlU2VydmljZS5BY3Rpb25SZXBseSIAElIKCE5hdmln",
            "YXRlEiYuRGF0YWJhc2VTZXJ2aWNlLkNvbm5lY3Rpb25OYXZpZ2F0ZVJlcRoc",
            "LkRhdGFiYXNlU2VydmljZS5BY3Rpb25SZXBseSIAMp0KChNEYXRhTW9kZWxT",
            "ZXJ2aWNlQXBpEl8KDUdldFRhc2tSZXN1bHQSIS5EYXRhYmFzZVNlcnZpY2Uu",
            "R2V0VGFza1Jlc3VsdFJlcRopLkRhdGFiYXNlU2VydmljZS5EYXRhTW9kZWxU",
            "YXNrUmVzdWx0UmVwbHkiABJLCgVRdWVyeRIiLkRhdGFiYXNlU2VydmljZS5E",
            "YXRhTW9kZWxRdWVyeVJlcRocLkRhdGFiYXNlU2VydmljZS5BY3Rpb25SZXBs",
            "eSIAEkYKBkluc2VydBIcLkRhdGFiYXNlU2VydmljZS5Nb2RlbEFkZFJlcRoc",
            "LkRhdGFiYXNlU2VydmljZS5BY3Rpb25SZXBseSIAEkkKBlVwZGF0ZRIfLkRh",
            "dGFiYXNlU2VydmljZS5Nb2RlbFVwZGF0ZVJlcRocLkRhdGFiYXNlU2Vydmlj",
            "ZS5BY3Rpb25SZXBseSIAEk0KBkRlbGV0ZRIjLkRhdGFiYXNlU2VydmljZS5E",
            "ZWxldGVEYXRhTW9kZWxSZXEaHC5EYXRhYmFzZVNlcnZpY2UuQWN0aW9uUmVw",
            "bHkiABJGCgdFeGVjdXRlEhsuRGF0YWJhc2VTZXJ2aWNlLkV4ZWN1dGVSZXEa",
            "HC5EYXRhYmFzZVNlcnZpY2UuQWN0aW9uUmVwbHkiABJlChNHZXRDb2x1bW5U",
            "YXNrUmVzdWx0EiEuRGF0YWJhc2VTZXJ2aWNlLkdldFRhc2tSZXN1bHRSZXEa",
            "KS5EYXRhYmFzZVNlcnZpY2UuRGF0YU1vZGVsVGFza1Jlc3VsdFJlcGx5IgAS",
            "TAoKR2V0Q29sdW1ucxIeLkRhdGFiYXNlU2VydmljZS5HZXRDb2x1bW5zUmVx",
            "GhwuRGF0YWJhc2VTZXJ2aWNlLkFjdGlvblJlcGx5IgASUQoNSW5zZXJ0Q29s",
            "dW1ucxIgLkRhdGFiYXNlU2VydmljZS5JbnNlcnRDb2x1bW5SZXEaHC5EYXRh",
            "YmFzZVNlcnZpY2UuQWN0aW9uUmVwbHkiABJRCg1VcGRhdGVDb2x1bW5zEiAu",
            "RGF0YWJhc2VTZXJ2aWNlLlVwZGF0ZUNvbHVtblJlcRocLkRhdGFiYXNlU2Vy",
            "dmljZS5BY3Rpb25SZXBseSIAElEKDURlbGV0ZUNvbHVtbnMSIC5EYXRhYmFz",
            "ZVNlcnZpY2UuRGVsZXRlQ29sdW1uUmVxGhwuRGF0YWJhc2VTZXJ2aWNlLkFj",
            "dGlvblJlcGx5IgASRgoHR2V0RGF0YRIbLkRhdGFiYXNlU2VydmljZS5HZXRE",
            "YXRhUmVxGhwuRGF0YWJhc2VTZXJ2aWNlLkFjdGlvblJlcGx5IgASTAoKSW5z",
            "ZXJ0RGF0YRIeLkRhdGFiYXNlU2VydmljZS5JbnNlcnREYXRhUmVxGhwuRGF0",
            "YWJhc2VTZXJ2aWNlLkFjdGlvblJlcGx5IgASTgoKSW1wb3J0RGF0YRIeLkRh",
            "dGFiYXNlU2VydmljZS5JbXBvcnREYXRhUmVxGhwuRGF0YWJhc2VTZXJ2aWNl",
            "LkFjdGlvblJlcGx5IgAoARJMCgpVcGRhdGVEYXRhEh4uRGF0YWJhc2VTZXJ2",
            "aWNlLlVwZGF0ZURhdGFSZXEaHC5EYXRhYmFzZVNlcnZpY2UuQWN0aW9uUmVw",
            "bHkiABJMCgpEZWxldGVEYXRhEh4uRGF0YWJhc2VTZXJ2aWNlLkRlbGV0ZURh",
            "dGFSZXEaHC5EYXRhYmFzZVNlcnZpY2UuQWN0aW9uUmVwbHkiAEIVqgISU2lu",
            "c2VneWUuREJTZXJ2aWNlYgZwcm90bzM="));
      // The empty FileDescriptor array declares that this descriptor depends on no other proto
      // files. The outer GeneratedClrTypeInfo lists the seven enum types, passes null for
      // extensions, and gives one entry for each of the 32 message classes. The entries must
      // follow the order of the types in the serialized bytes, and each property-name array must
      // follow field order. The second array names oneofs. For example, ModelAddReq has four
      // properties and the single oneof Properties, while ConnectionAddReq has two, Description
      // and Properties. The trailing nulls mean no nested enums, no extensions and no nested
      // messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] { typeof(GetTaskResultStatus), typeof(SqlCommandType), typeof(DataType), typeof(LogicConditionType), typeof(OperatorType), typeof(DataConnectionType), typeof(DataModelType), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(ActionReply), ActionReply.Parser, new[]{ "Status", "Message", "TaskId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(DataModelTaskResultReply), DataModelTaskResultReply.Parser, new[]{ "ResultStatus", "ResultMessage", "Result", "Results", "ColumnResult", "ColumnResults", "ExecuteResult", "Busy", "TaskId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(DataModelQueryReq), DataModelQueryReq.Parser, new[]{ "NameLike", "DataConnectionId" }, new[]{ "NameLike" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(GetReq), GetReq.Parser, new[]{ "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(ModelAddReq), ModelAddReq.Parser, new[]{ "DataConnectionId", "Name", "Type", "Properties" }, new[]{ "Properties" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(ModelUpdateReq), ModelUpdateReq.Parser, new[]{ "Id", "Name", "Properties" }, new[]{ "Properties" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(DeleteReq), DeleteReq.Parser, new[]{ "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(DeleteDataModelReq), DeleteDataModelReq.Parser, new[]{ "Id", "DeleteTable" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(DataModelDto), DataModelDto.Parser, new[]{ "Id", "Name", "Type", "DataConnectionId", "Properties", "CreatedAt", "ModifiedAt" }, new[]{ "Properties" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(DataExecutorResponse), DataExecutorResponse.Parser, new[]{ "StatusCode", "Result" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(ExecuteReq), ExecuteReq.Parser, new[]{ "Id", "DataConnectionId", "Sql", "Type", "Params" }, new[]{ "Params" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(DataModelColumnDto), DataModelColumnDto.Parser, new[]{ "Id", "DataModelId", "Name", "IsPrimaryKey", "DataType", "Nullable", "Length", "Precision", "Scale", "EnumValue" }, new[]{ "EnumValue" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(GetColumnsReq), GetColumnsReq.Parser, new[]{ "DataModelId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(InsertColumnReq), InsertColumnReq.Parser, new[]{ "DataModelId", "Name", "IsPrimaryKey", "DataType", "Nullable", "Length", "Precision", "Scale", "EnumValue" }, new[]{ "EnumValue" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(UpdateColumnReq), UpdateColumnReq.Parser, new[]{ "Id", "Name", "DataType", "Nullable", "Length", "Precision", "Scale", "EnumValue" }, new[]{ "EnumValue" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(DeleteColumnReq), DeleteColumnReq.Parser, new[]{ "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(GetDataReq), GetDataReq.Parser, new[]{ "DataModelId", "DataConnectionId", "TableName", "Filters", "Orders", "Offset", "Limit" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(QueryConditionGroup), QueryConditionGroup.Parser, new[]{ "LogicCondition", "Conditions" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(QueryCondition), QueryCondition.Parser, new[]{ "ColumnName", "LogicCondition", "OperatorType", "Value" }, new[]{ "Value" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(QueryOrderBy), QueryOrderBy.Parser, new[]{ "ColumnName", "Desc" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(InsertDataReq), InsertDataReq.Parser, new[]{ "DataModelId", "DataConnectionId", "TableName", "Params", "ReturnId" }, new[]{ "Params" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(ImportDataReq), ImportDataReq.Parser, new[]{ "DataModelId", "DataConnectionId", "TableName", "FirstRowAsHeader", "Content" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(UpdateDataReq), UpdateDataReq.Parser, new[]{ "DataModelId", "DataConnectionId", "TableName", "Params" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(DeleteDataReq), DeleteDataReq.Parser, new[]{ "DataModelId", "DataConnectionId", "TableName", "Keys" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(GetTaskResultReq), GetTaskResultReq.Parser, new[]{ "TaskId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(ConnectionListQueryReq), ConnectionListQueryReq.Parser, new[]{ "NameLike", "Name", "Type" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(ConnectionAddReq), ConnectionAddReq.Parser, new[]{ "Name", "Type", "Description", "Properties" }, new[]{ "Description", "Properties" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(ConnectionUpdateReq), ConnectionUpdateReq.Parser, new[]{ "Id", "Name", "Description", "Properties" }, new[]{ "Description", "Properties" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(ConnectionNavigateReq), ConnectionNavigateReq.Parser, new[]{ "Id", "ItemPath", "Properties" }, new[]{ "ItemPath", "Properties" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(ConnectionTestReq), ConnectionTestReq.Parser, new[]{ "Id", "Type", "Properties" }, new[]{ "Properties" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(DataConnectionTaskResultReply), DataConnectionTaskResultReply.Parser, new[]{ "ResultStatus", "ResultMessage", "Result", "Results", "ExecuteResult", "Busy", "TaskId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(DataConnectionDto), DataConnectionDto.Parser, new[]{ "Id", "Name", "Type", "Description", "Properties", "CreatedAt", "ModifiedAt" }, new[]{ "Description", "Properties" }, null, null, null)
          }));
    }
    #endregion
  }
}
#endregion Designer generated code
