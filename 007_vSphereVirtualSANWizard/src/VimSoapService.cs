/*
 * Sends hand-built SOAP envelopes to a host endpoint and returns the text of each response's
 * returnval element. Each request is authenticated with a session cookie built from the value
 * given to the constructor. A caller first passes a host object id to
 * RetrieveManagedMethodExecuter, then passes the executer id it returns to the claim-rule add,
 * remove and load methods, which run CLI storage methods through that executer. All five public
 * calls go through InvokeSoap. InvokeSoap converts HTTP failures into exceptions carrying the SOAP
 * faultstring where one can be read, and throws InvalidOperationException when a successful
 * response carries an embedded errMsg.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace vSphereVirtualSANWizard
{
	public class VimSoapService
	{
		/// <summary>
		/// Bare session value, without cookie name or quotes; it is sent again as the cookie value
		/// on every request.
		/// </summary>
		private string _secret;
		private string _url;

		public VimSoapService(string secret, string url)
		{
			// Accepts either a bare value or a full cookie string, e.g. vmware_soap_session="52a1"
			// loses its prefix to become 52a1" and then its quote to become 52a1; every double
			// quote is removed, not just the outer ones.
			_secret = secret
				.Replace(@"vmware_soap_session=""", "")
				.Replace(@"""", "");
			_url = url;
		}

		/// <summary>
		/// A fresh container per request scopes the cookie to the URL's host and root path so the
		/// POST carries it; new Uri throws if _url is not an absolute URI.
		/// </summary>
		private CookieContainer CreateCookieContainerWithSecret()
		{
			var cookieContainer = new CookieContainer();
			cookieContainer.Add(new Cookie("vmware_soap_session", _secret, "/", new Uri(_url).Host));
			return cookieContainer;
		}

		/// <summary>
		/// Posts one envelope and returns the raw response body as a string, throwing instead if
		/// the server reports a fault either as an HTTP error or inside a successful body.
		/// </summary>
		private string InvokeSoap(string soap)
		{
			var req = (HttpWebRequest)WebRequest.Create(_url);
			req.ContentType = "text/xml; charset=utf-8";
			req.Method = "POST";
			req.Accept = "text/xml";
			req.CookieContainer = CreateCookieContainerWithSecret();
			// The SOAPAction value keeps its surrounding quotes as part of the header text.
			req.Headers.Add("SOAPAction", "\"urn:internalvim25/5.0\"");

			// Parsing first means a malformed envelope, such as one whose inserted id contains an
			// unescaped '<' or '&', throws XmlException before any request is sent.
			var doc = new XmlDocument();
			doc.LoadXml(soap);

			var writer = req.GetRequestStream();
			var output = (System.IO.Stream)writer;
			doc.Save(output);
			// The request body must be complete and its stream closed before GetResponse is
			// called.
			writer.Close();

			WebResponse response;
			try
			{
				// HttpWebRequest throws WebException for error status codes, which is how a
				// server-side SOAP fault usually arrives.
				response = req.GetResponse();
			}
			catch (WebException ex)
			{
				// The converted exception keeps the WebException as its inner exception, or is the
				// WebException itself when no faultstring could be read.
				throw ConvertEsxCliFault(ex);
			}

			var responseWriter = response.GetResponseStream();
			var responseReader = new StreamReader(responseWriter);
			// The whole body is read into memory because it is parsed again by both the fault
			// check and the caller.
			var responseXml = responseReader.ReadToEnd();
			responseWriter.Close();
			responseWriter.Dispose();

			// Runs before returning so a body holding an embedded error never reaches the caller's
			// returnval parsing.
			GenerateEsxCliFault(responseXml);
			return responseXml;
		}

		/// <summary>
		/// The id returned here is the moidManagedMethodExecuter argument every other public method
		/// expects, so this call must come first.
		/// </summary>
		public string RetrieveManagedMethodExecuter(string moidHost)
		{
			var s1 = string.Format(@"<?xml version=""1.0"" encoding=""UTF-8""?>
<soap:Envelope xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">
   <soap:Body>
      <RetrieveManagedMethodExecuter xmlns=""urn:internalvim25"">
         <_this type=""HostSystem"">{0}</_this>
      </RetrieveManagedMethodExecuter>
   </soap:Body>
</soap:Envelope>", moidHost);
			var response = InvokeSoap(s1);
			var doc = new XmlDocument();
			doc.LoadXml(response);
			// local-name() matches returnval whatever namespace prefix the server uses; if the
			// element is missing, SelectSingleNode returns null and InnerText throws
			// NullReferenceException.
			return doc.SelectSingleNode(@"//*[local-name()='returnval']").InnerText;
		}

		/// <summary>
		/// Adds a claim rule for the given vendor and model with ALUA, tpgs_on claiming, round
		/// robin path selection and pspoption iops=10, and returns the returnval text.
		/// </summary>
		public string AddRoundRobinAluaRuleIops10(string moidManagedMethodExecuter)
		{
			// Each val holds an escaped XML fragment, so the server receives it as text and parses
			// it as the argument value; the &lt; and &gt; entities must stay escaped or the
			// envelope structure changes.
			var s1 = string.Format(@"<?xml version=""1.0"" encoding=""UTF-8""?>
<soap:Envelope xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">
   <soap:Body>
      <ExecuteSoap xmlns=""urn:internalvim25"">
         <_this xmlns=""urn:internalreflect"" type=""ReflectManagedMethodExecuter"">{0}</_this>
         <moid xmlns=""urn:internalreflect"">ha-cli-handler-storage-nmp-satp-rule</moid>
         <version xmlns=""urn:internalreflect"">vim25/5.0</version>
         <method xmlns=""urn:internalreflect"">vim.EsxCLI.storage.nmp.satp.rule.add</method>
         <argument xmlns=""urn:internalreflect"">
            <name>claimoption</name>
            <val>&lt;claimoption xmlns=""urn:vim25""&gt;tpgs_on&lt;/claimoption&gt;</val>
         </argument>
         <argument xmlns=""urn:internalreflect"">
            <name>description</name>
            <val>&lt;description xmlns=""urn:vim25""&gt;EvveVex Virtual Disk&lt;/description&gt;</val>
         </argument>
         <argument xmlns=""urn:internalreflect"">
            <name>model</name>
            <val>&lt;model xmlns=""urn:vim25""&gt;Virtual Disk&lt;/model&gt;</val>
         </argument>
         <argument xmlns=""urn:internalreflect"">
            <name>psp</name>
            <val>&lt;psp xmlns=""urn:vim25""&gt;VMW_PSP_RR&lt;/psp&gt;</val>
         </argument>
          <argument xmlns=""urn:internalreflect"">
             <name>pspoption</name>
             <val>&lt;pspoption xmlns=""urn:vim25""&gt;iops=10&lt;/pspoption&gt;</val>
          </argument>
         <argument xmlns=""urn:internalreflect"">
            <name>satp</name>
            <val>&lt;satp xmlns=""urn:vim25""&gt;VMW_SATP_ALUA&lt;/satp&gt;</val>
         </argument>
         <argument xmlns=""urn:internalreflect"">
            <name>vendor</name>
            <val>&lt;vendor xmlns=""urn:vim25""&gt;EvveVex&lt;/vendor&gt;</val>
         </argument>
      </ExecuteSoap>
   </soap:Body>
</soap:Envelope>", moidManagedMethodExecuter);
			var response = InvokeSoap(s1);
			var doc = new XmlDocument();
			doc.LoadXml(response);
			return doc.SelectSingleNode(@"//*[local-name()='returnval']").InnerText;
		}

		/// <summary>
		/// Same rule as AddRoundRobinAluaRuleIops10, plus boot=False, force=True and
		/// option=disable_action_OnRetryErrors.
		/// </summary>
		public string AddRoundRobinAluaRuleOnRetryErrors(string moidManagedMethodExecuter)
		{
			var s1 = string.Format(@"<?xml version=""1.0"" encoding=""UTF-8""?>
<soap:Envelope xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">
   <soap:Body>
      <ExecuteSoap xmlns=""urn:internalvim25"">
         <_this xmlns=""urn:internalreflect"" type=""ReflectManagedMethodExecuter"">{0}</_this>
         <moid xmlns=""urn:internalreflect"">ha-cli-handler-storage-nmp-satp-rule</moid>
         <version xmlns=""urn:internalreflect"">vim25/5.0</version>
         <method xmlns=""urn:internalreflect"">vim.EsxCLI.storage.nmp.satp.rule.add</method>
		 <argument xmlns=""urn:internalreflect"">
			<name>boot</name>
			<val>&lt;boot xmlns=""urn:vim25""&gt;False&lt;/boot&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>claimoption</name>
			<val>&lt;claimoption xmlns=""urn:vim25""&gt;tpgs_on&lt;/claimoption&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>description</name>
			<val>&lt;description xmlns=""urn:vim25""&gt;EvveVex Virtual Disk&lt;/description&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>force</name>
			<val>&lt;force xmlns=""urn:vim25""&gt;True&lt;/force&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>model</name>
			<val>&lt;model xmlns=""urn:vim25""&gt;Virtual Disk&lt;/model&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>option</name>
			<val>&lt;option xmlns=""urn:vim25""&gt;disable_action_OnRetryErrors&lt;/option&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>psp</name>
			<val>&lt;psp xmlns=""urn:vim25""&gt;VMW_PSP_RR&lt;/psp&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>pspoption</name>
			<val>&lt;pspoption xmlns=""urn:vim25""&gt;iops=10&lt;/pspoption&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>satp</name>
			<val>&lt;satp xmlns=""urn:vim25""&gt;VMW_SATP_ALUA&lt;/satp&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>vendor</name>
			<val>&lt;vendor xmlns=""urn:vim25""&gt;EvveVex&lt;/vendor&gt;</val>
		  </argument>
      </ExecuteSoap>
   </soap:Body>
</soap:Envelope>", moidManagedMethodExecuter);
			var response = InvokeSoap(s1);
			var doc = new XmlDocument();
			doc.LoadXml(response);
			return doc.SelectSingleNode(@"//*[local-name()='returnval']").InnerText;
		}

		/// <summary>
		/// Calls rule.remove with the same fields as the OnRetryErrors rule except option and
		/// pspoption, so it names a rule without an iops setting.
		/// </summary>
		public string RemoveRoundRobinAluaRuleNoIops(string moidManagedMethodExecuter)
		{
			var s1 = string.Format(@"<?xml version=""1.0"" encoding=""UTF-8""?>
<soap:Envelope xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">
   <soap:Body>
      <ExecuteSoap xmlns=""urn:internalvim25"">
         <_this xmlns=""urn:internalreflect"" type=""ReflectManagedMethodExecuter"">{0}</_this>
         <moid xmlns=""urn:internalreflect"">ha-cli-handler-storage-nmp-satp-rule</moid>
         <version xmlns=""urn:internalreflect"">vim25/5.0</version>
         <method xmlns=""urn:internalreflect"">vim.EsxCLI.storage.nmp.satp.rule.remove</method>
		  <argument xmlns=""urn:internalreflect"">
			<name>boot</name>
			<val>&lt;boot xmlns=""urn:vim25""&gt;False&lt;/boot&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>claimoption</name>
			<val>&lt;claimoption xmlns=""urn:vim25""&gt;tpgs_on&lt;/claimoption&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>description</name>
			<val>&lt;description xmlns=""urn:vim25""&gt;EvveVex Virtual Disk&lt;/description&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>force</name>
			<val>&lt;force xmlns=""urn:vim25""&gt;True&lt;/force&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>model</name>
			<val>&lt;model xmlns=""urn:vim25""&gt;Virtual Disk&lt;/model&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>psp</name>
			<val>&lt;psp xmlns=""urn:vim25""&gt;VMW_PSP_RR&lt;/psp&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>satp</name>
			<val>&lt;satp xmlns=""urn:vim25""&gt;VMW_SATP_ALUA&lt;/satp&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>vendor</name>
			<val>&lt;vendor xmlns=""urn:vim25""&gt;EvveVex&lt;/vendor&gt;</val>
		  </argument>
      </ExecuteSoap>
   </soap:Body>
</soap:Envelope>", moidManagedMethodExecuter);
			var response = InvokeSoap(s1);
			var doc = new XmlDocument();
			doc.LoadXml(response);
			return doc.SelectSingleNode(@"//*[local-name()='returnval']").InnerText;
		}

		/// <summary>
		/// Same removal as RemoveRoundRobinAluaRuleNoIops, plus pspoption=iops=10, matching the
		/// rule that AddRoundRobinAluaRuleIops10 creates apart from boot and force.
		/// </summary>
		public string RemoveRoundRobinAluaRuleIops10(string moidManagedMethodExecuter)
		{
			var s1 = string.Format(@"<?xml version=""1.0"" encoding=""UTF-8""?>
<soap:Envelope xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">
   <soap:Body>
      <ExecuteSoap xmlns=""urn:internalvim25"">
         <_this xmlns=""urn:internalreflect"" type=""ReflectManagedMethodExecuter"">{0}</_this>
         <moid xmlns=""urn:internalreflect"">ha-cli-handler-storage-nmp-satp-rule</moid>
         <version xmlns=""urn:internalreflect"">vim25/5.0</version>
         <method xmlns=""urn:internalreflect"">vim.EsxCLI.storage.nmp.satp.rule.remove</method>
		  <argument xmlns=""urn:internalreflect"">
			<name>boot</name>
			<val>&lt;boot xmlns=""urn:vim25""&gt;False&lt;/boot&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>claimoption</name>
			<val>&lt;claimoption xmlns=""urn:vim25""&gt;tpgs_on&lt;/claimoption&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>description</name>
			<val>&lt;description xmlns=""urn:vim25""&gt;EvveVex Virtual Disk&lt;/description&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>force</name>
			<val>&lt;force xmlns=""urn:vim25""&gt;True&lt;/force&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>model</name>
			<val>&lt;model xmlns=""urn:vim25""&gt;Virtual Disk&lt;/model&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>psp</name>
			<val>&lt;psp xmlns=""urn:vim25""&gt;VMW_PSP_RR&lt;/psp&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>pspoption</name>
			<val>&lt;pspoption xmlns=""urn:vim25""&gt;iops=10&lt;/pspoption&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>satp</name>
			<val>&lt;satp xmlns=""urn:vim25""&gt;VMW_SATP_ALUA&lt;/satp&gt;</val>
		  </argument>
		  <argument xmlns=""urn:internalreflect"">
			<name>vendor</name>
			<val>&lt;vendor xmlns=""urn:vim25""&gt;EvveVex&lt;/vendor&gt;</val>
		  </argument>
      </ExecuteSoap>
   </soap:Body>
</soap:Envelope>", moidManagedMethodExecuter);
			var response = InvokeSoap(s1);
			var doc = new XmlDocument();
			doc.LoadXml(response);
			return doc.SelectSingleNode(@"//*[local-name()='returnval']").InnerText;
		}

		/// <summary>
		/// Loads the claim rules from the host's configuration into the VMkernel, so that rules
		/// added before take effect.
		/// </summary>
		public string LoadClaimRule(string moidManagedMethodExecuter)
		{
			// The load method is called with no argument elements, only the executer id, handler
			// moid and version.
			var s1 = string.Format(@"<?xml version=""1.0"" encoding=""UTF-8""?>
<soap:Envelope xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">
   <soap:Body>
      <ExecuteSoap xmlns=""urn:internalvim25"">
         <_this xmlns=""urn:internalreflect"" type=""ReflectManagedMethodExecuter"">{0}</_this>
         <moid xmlns=""urn:internalreflect"">ha-cli-handler-storage-core-claimrule</moid>
         <version xmlns=""urn:internalreflect"">vim25/5.0</version>
         <method xmlns=""urn:internalreflect"">vim.EsxCLI.storage.core.claimrule.load</method>
      </ExecuteSoap>
   </soap:Body>
</soap:Envelope>", moidManagedMethodExecuter);
			var response = InvokeSoap(s1);
			var doc = new XmlDocument();
			doc.LoadXml(response);
			return doc.SelectSingleNode(@"//*[local-name()='returnval']").InnerText;
		}

		/// <summary>
		/// Reads the failed response's body and picks out its faultstring; any problem on the way,
		/// such as no response, a non-XML body or no faultstring element, is swallowed by the catch
		/// and leaves errorMessage null.
		/// </summary>
		private Exception ConvertEsxCliFault(WebException ex)
		{
			string errorMessage = null;
			try
			{
				// A null ex.Response, as on a connection failure, throws here and is absorbed by
				// the catch below.
				using (var responseWriter = ex.Response.GetResponseStream())
				{
					if (responseWriter != null)
					{
						var responseReader = new StreamReader(responseWriter);
						var responseXml = responseReader.ReadToEnd();
						var doc = new XmlDocument();
						doc.LoadXml(responseXml);
						errorMessage = doc.SelectSingleNode(@"//*[local-name()='faultstring']").InnerText;
					}
				}
			}
			catch
			{
				// ignored
			}

			// Example: an HTTP 500 whose body has faultstring "Invalid argument" becomes new
			// Exception("Invalid argument", ex); otherwise the WebException is returned unchanged
			// for the caller to throw.
			return errorMessage == null
				? ex
				: new Exception(errorMessage, ex);
		}

		/// <summary>
		/// Handles bodies whose faultDetail element contains a serialized XML document: that text
		/// is loaded into the same XmlDocument and its errMsg becomes the message.
		/// </summary>
		private void GenerateEsxCliFault(string response)
		{
			string errorMessage = null;
			// Ordinary responses have no faultDetail, so the null node throws inside this try,
			// errorMessage stays null and the method returns quietly.
			try
			{
				var doc = new XmlDocument();
				doc.LoadXml(response);
				var faultDetail = doc.SelectSingleNode(@"//*[local-name()='faultDetail']").InnerText;
				doc.LoadXml(faultDetail);
				errorMessage = doc.SelectSingleNode(@"//*[local-name()='errMsg']").InnerText;
			}
			catch
			{
				// ignored
			}

			// Thrown outside the try so the catch-all above cannot swallow it.
			if (errorMessage != null)
				throw new InvalidOperationException(errorMessage);
		}
	}
}
