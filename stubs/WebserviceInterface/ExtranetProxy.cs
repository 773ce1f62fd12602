// Stand-in for the extranet web service that Base_Classes/ExtranetProxyClient.cs asks for
// software and device updates. It answers on this machine, from the update images that lie in
// <UWS_UPDATE_ROOT> (unset: <local application data>/UltraWave_Suite/Updates):
//  - software request: the files in <root>/<softwareCode> (e.g. Updates/SU) whose name ends in a
//    version number above the requesting versionNo (e.g. SU_5124.exe for version 5123);
//  - device request: all files in <root>/Device/<updating versionNo> (e.g. Updates/Device/5).
// No folder, no updates. The shared codes (environment, software code, device info) are the
// program's own types, so they travel here as plain objects.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace WebserviceInterface
{
    public class SoftwareInfo
    {
        public int serialNo;
        public object softwareCode;
        public int versionNo;
        public int licenseNo;
        public long databaseSize;
    }

    public class SoftwareUpdateRequest
    {
        public SoftwareInfo requestingSoftwareInfo = new SoftwareInfo();
        public object environment;
    }

    public class HardwareUpdateRequest
    {
        public SoftwareInfo requestingSoftwareInfo = new SoftwareInfo();
        public SoftwareInfo updatingSoftwareInfo = new SoftwareInfo();
        public object deviceInfo;
        public object environment;
        public bool forceUpdate;
    }

    /// <summary>One update image: fetched from location + fileName.</summary>
    public class UpdateImage
    {
        public string fileName;
        public string location;
        public int versionNo;
    }

    public class UpdateRequestResponse
    {
        public List<UpdateImage> updateImages = new List<UpdateImage>();
    }

    public class ExtranetResponse
    {
        public enum Status
        {
            SUCCESS,
            ERROR
        }

        public Status status;
        public string message;
        public List<object> objects = new List<object>();
    }

    public class ExtranetProxy
    {
        private readonly string _UserName;
        private readonly string _Password;
        private readonly string _ClientName;
        private readonly bool _Debug;

        public ExtranetProxy(string userName, string password, string clientName, bool debug)
        {
            _UserName = userName;
            _Password = password;
            _ClientName = clientName;
            _Debug = debug;
        }

        public ExtranetResponse CreateUpdateRequest(SoftwareUpdateRequest request)
        {
            return Answer(Convert.ToString(request.requestingSoftwareInfo.softwareCode), request.requestingSoftwareInfo.versionNo);
        }

        /// <summary>Lists every image of the device folder: the device's own version is in deviceInfo, which only the program reads.</summary>
        public ExtranetResponse CreateUpdateRequest(HardwareUpdateRequest request)
        {
            return Answer(Path.Combine("Device", request.updatingSoftwareInfo.versionNo.ToString()), int.MinValue);
        }

        private static ExtranetResponse Answer(string subFolder, int aboveVersion)
        {
            ExtranetResponse response = new ExtranetResponse();
            try
            {
                string root = Environment.GetEnvironmentVariable("UWS_UPDATE_ROOT");
                if (string.IsNullOrEmpty(root))
                {
                    root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UltraWave_Suite", "Updates");
                }
                string folder = Path.Combine(root, subFolder);
                UpdateRequestResponse updates = new UpdateRequestResponse();
                if (Directory.Exists(folder))
                {
                    foreach (string file in Directory.GetFiles(folder).OrderBy(f => f))
                    {
                        Match version = Regex.Match(Path.GetFileNameWithoutExtension(file), @"(\d+)$");
                        int versionNo = version.Success ? int.Parse(version.Value) : 0;
                        if (versionNo > aboveVersion)
                        {
                            updates.updateImages.Add(new UpdateImage { fileName = Path.GetFileName(file), location = new Uri(folder + Path.DirectorySeparatorChar).AbsoluteUri, versionNo = versionNo });
                        }
                    }
                }
                response.status = ExtranetResponse.Status.SUCCESS;
                response.objects.Add(updates);
            }
            catch (Exception ex)
            {
                response.status = ExtranetResponse.Status.ERROR;
                response.message = ex.Message;
            }
            return response;
        }
    }
}
