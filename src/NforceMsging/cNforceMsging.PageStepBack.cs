using NALYSIS.GUI;

namespace NforceMsging
{
  public partial class cNforceMsging
        {
            /// <summary>
            /// Steps back one flash page for each page the form drops from its collected log data,
            /// so the next page request asks for that page again and the progress counts it once.
            /// </summary>
            public void RemovePreviousBLIPage()
            {
                CpuData.flashPage--;
                if (CpuData.bytesUploaded >= theMainForm.FlashPageSize)
                {
                    CpuData.bytesUploaded -= theMainForm.FlashPageSize;
                }
            }
        }
}
