/*
 * Drives a signed-in device session through a job's message list, the attachment picker, the
 * signature pad and the finish-with-comment screen, checking both what the device shows and what
 * the server recorded. Each test sends text commands through Send and blocks on WaitForScreen or
 * WaitForServer until the expected text appears. Dispatcher-side events are injected with
 * Server.Dispatcher.Execute. Server data is read under Server.Lock, and ReceivedFile polls that
 * data until an uploaded attachment's reassembled file exists on disk. Picture writes random-pixel
 * PNG or JPEG files into a folder beside the sdcard, and the device picks them from there.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using JobDispatch.Tests.Harness;
using StbImageWriteSharp;
using Xunit;

namespace JobDispatch.Tests
{
    /// <summary>A job's messages, attachments, the signature pad and finishing a job, on the Device against the server stand-in.</summary>
    public class MessageTests
    {
        /// <summary>
        /// Screen text of the message list activity, used to confirm the return to the list after
        /// saving a signature, leaving the attachment viewer or cancelling a download.
        /// </summary>
        private const string MessageList = "activity: fleetwork.activity.messagelistactivity";
        /// <summary>
        /// Dialog title shown when a picked picture is refused; both the GIF and the oversized JPG
        /// must produce it, and the accepted JPEG must not.
        /// </summary>
        private const string PictureRefused = "title: The picture is too large or not a JPG or PNG file.";

        [Fact]
        public void MessagesOfAJobArriveWithANotificationAndTheUserAnswers()
        {
            using (var device = DeviceSession.SignedIn())
            {
                device.OpenJob("Morning deliveries");
                // The dispatcher posts to job id 101, which these tests treat as the job opened
                // above, so the unread counter shows 1 and the notification names the job with
                // that count.
                device.Server.Dispatcher.Execute("message 101 Please call the bakery");
                device.WaitForScreen("newMessagesCount TextView \"1\"");
                Assert.Contains("New message: Morning deliveries (1)", device.Send("notifications"));

                device.Send("tap indicatorBtn");
                device.WaitForScreen("Dispatcher, ");
                // Message rows render as "[index] sender, ... | text"; a dispatcher message is row
                // 0 with the sender name before the comma.
                Assert.Matches(@"\[0\] Dispatcher, [^|]+\| Please call the bakery", device.Send("screen"));

                device.Send("type job_messagelist_edittext On my way");
                device.Send("tap job_messagelist_send_button");
                // The user's own message carries no sender name.
                Assert.Matches(@"\[1\] [^|,]+\| On my way", device.WaitForScreen("On my way"));
                // Confirms the server stored the typed text against job 101 from the signed-in
                // user, not just that the device displayed it.
                device.WaitForServer("message on job 101 from driver1@example.com: \"On my way\"");

                device.Send("back");
                var screen = device.WaitForScreen("activity: drametec.activity.jobdetailactivity");
                // The counter is gone after visiting the list, so viewing the messages marks them
                // as read.
                Assert.DoesNotContain("newMessagesCount", screen);
            }
        }

        [Fact]
        public void APictureFromTheGalleryIsSentInPartsAndPicturesOfTheDispatcherAreFetchedOnce()
        {
            using (var device = DeviceSession.SignedIn())
            {
                var folder = Folder(device);
                var picture = Picture(folder, "yard.png", 400, 400);
                // Two full parts of 256 KB: the last part is a full one.
                using (var file = new FileStream(picture, FileMode.Open))
                {
                    // SetLength pads or cuts the PNG to exactly 524,288 bytes; only byte equality
                    // is checked afterwards, so the file need not remain a valid image.
                    file.SetLength(2 * 256 * 1024);
                }
                OpenMessages(device, "Morning deliveries");

                Attach(device, "media_selector_dialog_gallery_table_row", picture);
                device.WaitForScreen("[0] ");
                // Compares the server's reassembled file with the picked file byte for byte, so a
                // lost, repeated or reordered part fails here.
                Assert.Equal(File.ReadAllBytes(picture), File.ReadAllBytes(ReceivedFile(device, ".png")));

                // Seeds a 64x48 JPEG from the dispatcher; the row shows it as a LayerDrawable once
                // the image has loaded.
                device.Server.Dispatcher.Execute("attach 101 " + Picture(folder, "gate.jpg", 64, 48) + " Use this gate");
                device.WaitForScreen("Use this gate | MessagesListMessageAttachmentImage=LayerDrawable");
                device.Send("back");
                device.Send("tap indicatorBtn");
                device.WaitForScreen("Use this gate | MessagesListMessageAttachmentImage=LayerDrawable");
                // Exactly one sized GET for the attachment across both openings of the list, so
                // the second display did not download the picture again.
                Assert.Single(Regex.Matches(device.ServerOutput, @"web: GET /Attachment/Message\?id=[^&\s]+&width="));
            }
        }

        [Fact]
        public void TheSignaturePadRefusesAnEmptyPadAndReturnsTheDrawnSignatureAsPng()
        {
            using (var device = DeviceSession.SignedIn())
            {
                OpenMessages(device, "Morning deliveries");
                device.Send("tap job_messagelist_attachment_button");
                device.Send("tap media_selector_dialog_signature_table_row");
                device.WaitForScreen("activity: fleetwork.activity.signatureattachmentactivity");

                device.Send("tap saveSignatureButton");
                // Saving an empty pad must show this dialog and stay on the pad; the dialog is
                // dismissed before drawing.
                Assert.Contains("message: Please sign before saving.", device.Send("screen"));
                device.Send("dialog OK");
                device.Send("sign");
                Assert.Contains("signatureView SignaturePadView 2 strokes", device.Send("screen"));
                device.Send("tap clearSignatureButton");
                // Clear resets the pad to blank, so the later save captures only the strokes of
                // the second "sign".
                Assert.Contains("signatureView SignaturePadView blank", device.Send("screen"));

                device.Send("sign");
                device.Send("tap saveSignatureButton");
                device.WaitForScreen(MessageList);
                var signature = File.ReadAllBytes(ReceivedFile(device, ".png"));
                // The server's file starts with the PNG signature bytes, so the pad's drawing is
                // uploaded as a PNG.
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, signature.Take(4).ToArray());
            }
        }

        [Fact]
        public void FinishingAJobSendsTheCommentWithItsAttachmentsAndReturnsToTheJobDetail()
        {
            using (var device = DeviceSession.SignedIn())
            {
                var folder = Folder(device);
                device.Server.Dispatcher.Execute("addjob driver1@example.com Quick job");
                device.OpenJob("Quick job");
                // ButtonWith looks up the id of the button labelled Start in the screen dump;
                // Finish appears only after the start has been applied.
                device.Send("tap " + ButtonWith(device.Send("screen"), "Start"));
                device.Send("tap " + ButtonWith(device.WaitForScreen("Button \"Finish\""), "Finish"));
                device.WaitForScreen("activity: drametec.activity.addcommentactivity");

                device.Send("type messageEdit All delivered");
                Attach(device, "GalleryRow", Picture(folder, "wrong.png", 30, 20));
                Attach(device, "PhotoRow", Picture(folder, "photo.jpg", 64, 48));
                // GalleryRow and PhotoRow go through attachPhotoButton (see Attach), giving three
                // previews: one PNG and two JPEG files.
                Attach(device, "GalleryRow", Picture(folder, "receipt.jpeg", 48, 64));
                Assert.Equal(3, Regex.Matches(device.Send("screen"), "attachmentPreview ImageView image=bitmap").Count);
                device.Send("longtap attachmentPreview");
                // Deleting a preview leaves two; only the .jpg and .jpeg uploads are awaited
                // later, so the test expects the PNG preview to be the one removed.
                device.Send("tap attachmentDeleteText");
                Assert.Equal(2, Regex.Matches(device.Send("screen"), "attachmentPreview ImageView image=bitmap").Count);

                device.Send("tap sendButton");
                Assert.Contains("title: Quick job", device.WaitForScreen("activity: drametec.activity.jobdetailactivity"));
                // The server logs the job's status change from started to done, proving Finish
                // reached it together with the comment.
                device.WaitForServer("started -> done");
                var receipt = ReceivedFile(device, ".jpeg");
                // Called only to wait until the .jpg upload is complete; the path is not needed.
                ReceivedFile(device, ".jpg");
                lock (device.Server.Lock)
                {
                    var job = device.Server.Data.Jobs.Single(j => j.Name == "Quick job");
                    // OrderBy on a bool puts false first, so the .jpg message comes before the
                    // .jpeg one, for example [photo.jpg, receipt.jpeg]. The next assert then
                    // requires the comment text on the first and empty text on the second.
                    var messages = device.Server.Data.Messages.Where(m => m.JobId == job.Id && m.From != "Dispatcher").OrderBy(m => m.AttachmentFileName.EndsWith(".jpeg")).ToList();
                    Assert.Equal(new[] { "All delivered", "" }, messages.Select(m => m.Text));
                    // Both pictures count as JPG, whatever the extension's length.
                    Assert.All(messages, m => Assert.Equal(2, m.AttachmentType));
                }
                Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "receipt.jpeg")), File.ReadAllBytes(receipt));
            }
        }

        [Fact]
        public void DocumentsOpenInTheWebViewAndOtherFilesAreDownloadedAndViewed()
        {
            using (var device = DeviceSession.SignedIn())
            {
                var folder = Folder(device);
                // A minimal PDF body, enough for a document attachment; its content is never read
                // back.
                File.WriteAllText(Path.Combine(folder, "plan.pdf"), "%PDF-1.4\n%%EOF\n");
                File.WriteAllText(Path.Combine(folder, "notes.txt"), "Gate code 4711");
                OpenMessages(device, "Morning deliveries");
                device.Server.Dispatcher.Execute("attach 101 " + Path.Combine(folder, "plan.pdf") + " The plan");
                device.WaitForScreen("[0] Dispatcher");
                device.Server.Dispatcher.Execute("attach 101 " + Path.Combine(folder, "notes.txt") + " Notes");
                device.WaitForScreen("[1] Dispatcher");

                device.Send("item job_messagelist_messages 0");
                // Row 0 (the PDF) opens in a WebView that points at the local server's attachment
                // URL, with an id of hex digits and dashes.
                Assert.Matches("attachmentWebView WebView url=http://127.0.0.1:" + device.Port + @"/Attachment/Message\?id=[-0-9a-f]+ ",
                    device.WaitForScreen("activity: fleetwork.activity.showattachmentactivity"));
                device.Send("back");
                device.WaitForScreen(MessageList);

                device.Send("item job_messagelist_messages 1");
                var download = Path.Combine(device.Sdcard, "Download", "notes.txt");
                // Row 1 (the text file) is saved to the sdcard's Download folder and handed to a
                // viewer app through a VIEW intent typed text/plain.
                Assert.Contains("app: viewer Intent { act=android.intent.action.VIEW dat=file://" + download + " typ=text/plain }", device.WaitForScreen("app: viewer"));
                Assert.Equal("Gate code 4711", File.ReadAllText(download));
            }
        }

        [Fact]
        public void CancellingADownloadRemovesThePartialFile()
        {
            using (var device = DeviceSession.SignedIn())
            {
                var folder = Folder(device);
                File.WriteAllText(Path.Combine(folder, "manual.txt"), "Chapter 1");
                OpenMessages(device, "Morning deliveries");
                device.Server.Dispatcher.Execute("attach 101 " + Path.Combine(folder, "manual.txt") + " Manual");
                device.WaitForScreen("[0] Dispatcher");

                var download = Path.Combine(device.Sdcard, "Download", "manual.txt");
                // While the server holds its data, the attachment endpoint does not answer: the download stalls.
                lock (device.Server.Lock)
                {
                    device.Send("item job_messagelist_messages 0");
                    Assert.Contains("message: Loading attachment...", device.WaitForScreen("progress: spinning"));
                    // With the server blocked, the download has already created its file on the
                    // sdcard but cannot fill it.
                    Assert.True(File.Exists(download));
                    device.Send("back");
                    device.WaitForScreen(MessageList);
                    // Going back while the download is still pending must delete the partial file,
                    // and the check runs before the lock releases the server.
                    Assert.False(File.Exists(download));
                }
            }
        }

        [Fact]
        public void PicturesOverTheSizeLimitOrOfAnotherTypeAreRefusedWithTheirDialog()
        {
            using (var device = DeviceSession.SignedIn())
            {
                var folder = Folder(device);
                var gif = Path.Combine(folder, "map.gif");
                // Six bytes of a GIF header, enough for a file that is not a JPG or PNG.
                File.WriteAllBytes(gif, new byte[] { (byte)'G', (byte)'I', (byte)'F', (byte)'8', (byte)'9', (byte)'a' });
                var large = Path.Combine(folder, "large.jpg");
                using (var file = File.Create(large))
                {
                    // One byte over UploadFileSizeLimit's default of 20 MB.
                    file.SetLength(20 * 1024 * 1024 + 1);
                }
                OpenMessages(device, "Morning deliveries");

                Attach(device, "media_selector_dialog_gallery_table_row", gif);
                Assert.Contains("message: map.gif", device.WaitForScreen(PictureRefused));
                device.Send("dialog Ok");
                Attach(device, "media_selector_dialog_gallery_table_row", large);
                Assert.Contains("message: large.jpg", device.WaitForScreen(PictureRefused));
                device.Send("dialog Ok");
                // An upper-case .JPEG extension is accepted, so the type check does not depend on
                // letter case.
                Attach(device, "media_selector_dialog_gallery_table_row", Picture(folder, "DOOR.JPEG", 32, 32));
                Assert.DoesNotContain(PictureRefused, device.WaitForScreen("[0] "));

                ReceivedFile(device, ".jpeg");
                lock (device.Server.Lock)
                {
                    // Single proves that the two refused pictures created no message on the job,
                    // and type 2 is the same JPG type the finish test expects.
                    Assert.Equal(2, device.Server.Data.Messages.Single(m => m.JobId == 101).AttachmentType);
                }
            }
        }

        /// <summary>
        /// Opens the job by name, then its message list through indicatorBtn, and returns once the
        /// list is on screen.
        /// </summary>
        private static void OpenMessages(DeviceSession device, string job)
        {
            device.OpenJob(job);
            device.Send("tap indicatorBtn");
            device.WaitForScreen(MessageList);
        }

        /// <summary>Chooses the file in the camera or gallery that the media selector's row opens.</summary>
        private static void Attach(DeviceSession device, string row, string file)
        {
            // Row ids starting with media_selector belong to the message list's attachment dialog;
            // any other row, such as GalleryRow or PhotoRow, belongs to the comment screen's
            // attach button.
            device.Send("tap " + (row.StartsWith("media_selector") ? "job_messagelist_attachment_button" : "attachPhotoButton"));
            device.Send("tap " + row);
            device.Send("pick " + file);
        }

        private static string ButtonWith(string screen, string text)
        {
            // Captures the non-space token before ` Button "text"`, which the screen dump uses as
            // the view id. If nothing matches, Groups[1].Value is an empty string.
            return Regex.Match(screen, @"(\S+) Button """ + text + @"""").Groups[1].Value;
        }

        private static string Folder(DeviceSession device)
        {
            // A sibling of the sdcard directory. CreateDirectory does nothing if the folder
            // exists, so repeated calls in one test return the same folder.
            var folder = Path.Combine(Path.GetDirectoryName(device.Sdcard), "files-of-the-test");
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>A picture of random pixels: PNG or JPEG by its extension.</summary>
        private static string Picture(string folder, string name, int width, int height)
        {
            var pixels = new byte[width * height * 3];
            // Seeding with width*height makes the pixels repeatable for a given size; for example,
            // 64x48 always seeds 3072.
            new Random(width * height).NextBytes(pixels);
            var path = Path.Combine(folder, name);
            using (var file = File.Create(path))
            {
                // Any name not ending in .png (ignoring case) is written as JPEG at quality 90,
                // including .jpeg and .JPEG.
                if (name.EndsWith(".png", StringComparison.OrdinalIgnoreCase))
                    new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlue, file);
                else
                    new ImageWriter().WriteJpg(pixels, width, height, ColorComponents.RedGreenBlue, file, 90);
            }
            return path;
        }

        /// <summary>The server's reassembled file of the user's attachment whose name ends so, once complete.</summary>
        private static string ReceivedFile(DeviceSession device, string nameEnd)
        {
            var watch = Stopwatch.StartNew();
            while (true)
            {
                lock (device.Server.Lock)
                {
                    // Skips dispatcher messages and requires the attachment's path to exist on
                    // disk, so a message recorded before its file is complete keeps the loop
                    // waiting.
                    var message = device.Server.Data.Messages.FirstOrDefault(m => m.From != "Dispatcher" && m.AttachmentFileName != null
                        && m.AttachmentFileName.EndsWith(nameEnd) && m.AttachmentPath != null && File.Exists(m.AttachmentPath));
                    if (message != null)
                        return message.AttachmentPath;
                }
                // Polls every 100 ms and gives up after 15 s, putting the server output into the
                // exception so the failed upload can be traced.
                if (watch.ElapsedMilliseconds > 15000)
                    throw new TimeoutException("No attachment *" + nameEnd + " arrived:\n" + device.ServerOutput);
                Thread.Sleep(100);
            }
        }
    }
}
