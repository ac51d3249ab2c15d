/*
 * Runs on its own thread to register one domain through an HTTP POST API, reporting progress in
 * column 1 of one table row. The constructor form-encodes every request parameter once and wraps
 * the API address. run then loops while the license flag in main stays true, waiting inside the
 * scheduled window held in main and posting the same body until a reply's status is anything other
 * than error. Error messages from the API are added to the shared text area, one per line.
 */
namespace net.norlero
{
    using global::IKVM.Runtime;
    using global::java.io;
    using global::java.net;
    using global::java.util;
    using global::javax.swing;

    public sealed class RegistrationTask :
        global::java.lang.Object,
        global::java.lang.Runnable
    {
        /// <summary>
        /// Form-encoded request body, built once and reused on every attempt.
        /// </summary>
        private string query_str;

        private string apiCall;

        /// <summary>
        /// Stays null if the API address could not be wrapped; run checks this before any request.
        /// </summary>
        private UrlHolder rApi;

        /// <summary>
        /// Row of the table model whose column 1 shows this task's status text.
        /// </summary>
        private int rowIndex;

        private JTable jt;

        /// <summary>
        /// Set only by a reply whose status is not error, and ending the loop in run.
        /// </summary>
        private bool caught;

        /// <summary>
        /// Shared output area; each error reply adds one line after its current text.
        /// </summary>
        private JTextArea response;

        public RegistrationTask(
            JTextArea jTextArea,
            int rowIndex,
            JTable jTable,
            string domainName,
            string apiUrl,
            string userId,
            string password,
            string customerId,
            string contactId,
            string ns1,
            string ns2,
            string years)
        {
            this.rApi = null;
            this.caught = false;
            this.rowIndex = rowIndex;
            this.jt = jTable;
            this.response = jTextArea;
            this.apiCall = apiUrl;
            // The same contact ID fills all four contact roles. The repeated ns parameter carries
            // both nameservers. Values are form-encoded in UTF-8.
            this.query_str = new global::java.lang.StringBuilder()
                .append("auth-userid=").append(URLEncoder.encode(userId, "UTF-8"))
                .append("&auth-password=").append(URLEncoder.encode(password, "UTF-8"))
                .append("&domain-name=").append(URLEncoder.encode(domainName, "UTF-8"))
                .append("&years=").append(URLEncoder.encode(years, "UTF-8"))
                .append("&ns=").append(URLEncoder.encode(ns1, "UTF-8"))
                .append("&ns=").append(URLEncoder.encode(ns2, "UTF-8"))
                .append("&customer-id=").append(URLEncoder.encode(customerId, "UTF-8"))
                .append("&reg-contact-id=").append(URLEncoder.encode(contactId, "UTF-8"))
                .append("&admin-contact-id=").append(URLEncoder.encode(contactId, "UTF-8"))
                .append("&tech-contact-id=").append(URLEncoder.encode(contactId, "UTF-8"))
                .append("&billing-contact-id=").append(URLEncoder.encode(contactId, "UTF-8"))
                .append("&invoice-option=NoInvoice&protect-privacy=false")
                .toString();
            try
            {
                this.rApi = new UrlHolder(this.apiCall);
            }
            catch (global::System.Exception ex)
            {
                global::java.lang.Exception exception = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (exception == null)
                {
                    throw;
                }
                // The failure is only printed; the first call to run then marks the row Failed.
                exception.printStackTrace();
            }
        }

        public void run()
        {
            // Without a URL nothing can be sent: the row fails and the task ends.
            if (this.rApi == null)
            {
                this.jt.getModel().setValueAt("Failed", this.rowIndex, 1);
                return;
            }
            // Each pass reads the flags and times from main again, so changes made elsewhere take
            // effect on the next pass. Clearing main.isLicenseValid ends the loop and leaves the
            // row at its last status.
            while (main.isLicenseValid && !this.caught)
            {
                Calendar now = Calendar.getInstance();
                // The start/end window applies while main.hasEndTimeError is clear, as MainWindow
                // leaves it when the end time is readable and after the start time.
                if (!main.hasEndTimeError)
                {
                    // Before the start time, the row shows Waiting and the task checks again every
                    // second.
                    if (now.before(main.startTime))
                    {
                        this.jt.getModel().setValueAt("Waiting", this.rowIndex, 1);
                        try
                        {
                            global::java.lang.Thread.sleep(1000L);
                        }
                        catch (global::System.Exception ex)
                        {
                            global::java.lang.Exception exception = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                            if (exception == null)
                            {
                                throw;
                            }
                            // An interrupted sleep is printed and the loop goes on.
                            exception.printStackTrace();
                        }
                        continue;
                    }
                    // After the end time the loop does not exit; it shows this message and checks
                    // again each second, so main's license flag and times still govern it.
                    if (now.after(main.endTime))
                    {
                        this.jt.getModel().setValueAt("Stop catching, passed scheduled time", this.rowIndex, 1);
                        try
                        {
                            global::java.lang.Thread.sleep(1000L);
                        }
                        catch (global::System.Exception ex)
                        {
                            global::java.lang.Exception exception = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                            if (exception == null)
                            {
                                throw;
                            }
                            exception.printStackTrace();
                        }
                        continue;
                    }
                }
                // This point is reached on every pass once the window checks are passed or
                // skipped, and there is no pause here, so a failed attempt is followed straight
                // away by the next one.
                this.jt.getModel().setValueAt("Catching", this.rowIndex, 1);
                try
                {
                    URLConnection connection = this.rApi.Url.openConnection();
                    // Enables a request body; the writer is flushed and closed, and reading the
                    // input stream then sends the request and waits for the reply.
                    connection.setDoOutput(true);
                    OutputStreamWriter writer = new OutputStreamWriter(connection.getOutputStream());
                    writer.write(this.query_str);
                    writer.flush();
                    writer.close();
                    // The reply's lines are joined with no separator before parsing.
                    BufferedReader reader = new BufferedReader(new InputStreamReader(connection.getInputStream()));
                    global::java.lang.StringBuffer buffer = new global::java.lang.StringBuffer();
                    string line;
                    try
                    {
                        while ((line = reader.readLine()) != null)
                        {
                            buffer.append(line);
                        }
                    }
                    finally
                    {
                        // Closed in finally so that a read error still releases the stream.
                        reader.close();
                    }
                    string body = buffer.toString();
                    // The body must parse to a JSON object; anything else throws, and the catch
                    // below lets the loop try again.
                    global::org.json.simple.JSONObject result = (global::org.json.simple.JSONObject)new global::org.json.simple.parser.JSONParser().parse(body);
                    // Only a status equal to error counts as failure; any other status ends the
                    // loop with the row marked Caught.
                    if (result.get("status").Equals("error"))
                    {
                        this.caught = false;
                        this.jt.getModel().setValueAt("Failed", this.rowIndex, 1);
                        // Adds the API's error value and a newline to the text the area already
                        // shows.
                        this.response.setText(new global::java.lang.StringBuilder().append(this.response.getText()).append(result.get("error")).append("\n").toString());
                    }
                    else
                    {
                        this.caught = true;
                        this.jt.getModel().setValueAt("Caught", this.rowIndex, 1);
                    }
                }
                catch (global::System.Exception ex)
                {
                    // Network, parse or cast failures are printed and leave caught false, so the
                    // loop tries again while the license flag holds.
                    global::java.lang.Exception exception = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                    if (exception == null)
                    {
                        throw;
                    }
                    exception.printStackTrace();
                }
            }
        }
    }
}
