<%@ Page Language="C#" CodeBehind="ADMIN.aspx.cs" Inherits="ADMIN_ADMIN" %>
<!DOCTYPE html>
<html>
<head><title>Admin</title></head>
<body>
<form runat="server"><asp:DataGrid ID="Invoicesale" runat="server" /></form>
<p><input id="Tempname" placeholder="Template name"> <input id="proname" placeholder="Project name">
<input id="prodes" placeholder="Description"> <input id="proprice" placeholder="Price">
<button onclick="call('Templatea', ['Tempname', 'proname', 'prodes', 'proprice'])">Add template</button>
<button onclick="call('delete', ['Tempname'])">Delete template</button></p>
<p><input id="staffid" placeholder="Staff id"> <input id="staffname" placeholder="Name"> <input id="staffnric" placeholder="NRIC">
<input id="staffcontact" placeholder="Contact"> <input id="staffpass" type="password" placeholder="Password">
<button onclick="call('Staff', ['staffid', 'staffname', 'staffnric', 'staffcontact', 'staffpass'])">Add staff</button></p>
<script>
function call(method, names) {
    var args = {};
    names.forEach(function (name) { args[name] = document.getElementById(name).value; });
    fetch('ADMIN.aspx/' + method, { method: 'POST', headers: { 'Content-Type': 'application/json' }, body: JSON.stringify(args) })
        .then(function (response) { return response.json(); })
        .then(function (answer) { alert(answer.d); location.reload(); });
}
</script>
</body>
</html>
