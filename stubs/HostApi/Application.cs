// Stand-in for the host CAD program's API: the entry point that the host attaches add-ins
// through, and its open documents. The host program itself is not rebuilt here.
using System;
using System.Collections.ObjectModel;
using System.IO;

namespace RootPro.RootProCAD {
	public abstract class ApplicationEntryPoint {
		public Application Application { get; private set; }
		public string AddInFullPath { get; private set; }

		// Called by the host when it attaches the add-in.
		public void Attach(Application application, string addInFullPath) {
			Application = application;
			AddInFullPath = addInFullPath;
			FinishInitialization();
		}

		// Called by the host when it detaches the add-in.
		public void Detach() {
			OnShutdown();
		}

		protected virtual void FinishInitialization() {
		}

		protected virtual void OnShutdown() {
		}

		protected abstract string PrimaryCookie { get; }
	}

	public class Application {
		public Documents Documents { get; } = new Documents();
	}

	// The documents open in the host, in the order they were opened.
	public class Documents : Collection<Document> {
		// Returns the opened document, or null when the file can't be read.
		public Document Open(string path) {
			byte[] content;
			try {
				content = File.ReadAllBytes(path);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) {
				return null;
			}
			Document doc = new Document(this, content);
			Add(doc);
			return doc;
		}
	}

	// A drawing is kept as the bytes it was read from; it is not parsed.
	public class Document {
		private readonly Documents documents;
		private readonly byte[] content;

		internal Document(Documents documents, byte[] content) {
			this.documents = documents;
			this.content = content;
		}

		public void SaveAs(string path) {
			File.WriteAllBytes(path, content);
		}

		public void Close() {
			documents.Remove(this);
		}
	}
}
