/*
 * Defines the upload-file request and response messages, each a BaseCommand whose constructor
 * stamps its TAG into Command, so the JSON that ToString emits carries the name ParseCommand reads
 * back; FromString returns null instead of throwing on bad input.
 */
using Newtonsoft.Json;
using System;

namespace CloudOfficeProtocal
{
    /// <summary>
    /// 上传文件请求
    /// </summary>
    public class UploadFileRequest : BaseCommand
    {
        public static string TAG = "reqUploadFile";

        // fullFileName
        public String FullFileName { get => fullFileName; set => fullFileName = value; }
        // targetFolder
        public String TargetFolder { get => targetFolder; set => targetFolder = value; }


        private String fullFileName;
        private String targetFolder;

        public UploadFileRequest()
        {
            Command = TAG;
        }

        public static UploadFileRequest FromString(string msg)
        {
            try
            {
                // The parameterless constructor sets Command to TAG first, so a message without a
                // Command key still gets it, while one with a different Command value overwrites
                // it.
                return JsonConvert.DeserializeObject<UploadFileRequest>(msg);
            } catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return null;
        }

        public override string ToString()
        {
            // Emits Command, FullFileName and TargetFolder as JSON; the static TAG is not written.
            return JsonConvert.SerializeObject(this);
        }

    }

    /// <summary>
    /// 上传文件回复
    /// </summary>
    public class UploadFileResponse : BaseCommand
    {
        public static string TAG = "respUploadFile";

        // success
        public String Success { get => success; set => success = value; }
        // message
        public String Message { get => message; set => message = value; }


        private String success;
        private String message;

        public UploadFileResponse()
        {
            Command = TAG;
        }

        public static UploadFileResponse FromString(string msg)
        {
            try
            {
                return JsonConvert.DeserializeObject<UploadFileResponse>(msg);
            }
            catch (Exception e)
            {
                // Errors are only written to the console, so callers must check the result for
                // null.
                Console.WriteLine(e.Message);
            }
            return null;
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }

    }
}
