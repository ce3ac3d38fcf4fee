#!/usr/bin/env bash
# The test network: three namespaces, wt-src -> wt-rtr -> wt-dst, joined by two veth pairs and
# linked to nothing else. A trace from wt-src to lab-target gives the router, then the target.
# lab-void is dropped silently by the router, so a trace towards it never gets an answer.
set -e
for ns in wt-src wt-rtr wt-dst; do ip netns del $ns 2>/dev/null || true; ip netns add $ns; ip -n $ns link set lo up; done
ip link add wt-src0 netns wt-src type veth peer name wt-rtr0 netns wt-rtr
ip link add wt-dst0 netns wt-dst type veth peer name wt-rtr1 netns wt-rtr
ip -n wt-src addr add 192.0.2.2/24 dev wt-src0
ip -n wt-rtr addr add 192.0.2.1/24 dev wt-rtr0
ip -n wt-rtr addr add 198.51.100.1/24 dev wt-rtr1
ip -n wt-dst addr add 198.51.100.2/24 dev wt-dst0
for link in wt-src/wt-src0 wt-rtr/wt-rtr0 wt-rtr/wt-rtr1 wt-dst/wt-dst0; do ip -n ${link%/*} link set ${link#*/} up; done
ip -n wt-src route add default via 192.0.2.1
ip -n wt-dst route add default via 198.51.100.1
ip -n wt-rtr route add blackhole 203.0.113.0/24
ip netns exec wt-rtr sysctl -qw net.ipv4.ip_forward=1
mkdir -p /etc/netns/wt-src
printf '127.0.0.1 localhost\n192.0.2.2 %s\n192.0.2.1 lab-router\n198.51.100.2 lab-target\n203.0.113.1 lab-void\n' "$(hostname)" > /etc/netns/wt-src/hosts
printf 'nameserver 127.0.0.1\noptions attempts:1\n' > /etc/netns/wt-src/resolv.conf
